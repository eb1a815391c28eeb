/*
 * Fills the inherited Materiales collection with a fixed catalogue of road-building materials:
 * soils, stabilised soils, granular bases, rock cuts, fill, geotextile, subgrade foundation
 * categories, bituminous mixes, cement-treated bases and concrete pavements. MaterialListBase
 * supplies the collection and decides when the Inicializar override runs; this class only
 * contributes the entries. Each entry is an instance of its own Material subclass whose numeric
 * suffix equals the id passed as its first argument, so id and type stay paired.
 */
using System;

using ObdeRix;
using ObdeRix.Base;

namespace ObvaTec {

    /// <summary>
    /// Marks the list for .NET runtime serialization, which also needs every Material object it
    /// holds to be serializable.
    /// </summary>
    [Serializable()]
    public class MaterialList : MaterialListBase {
        /// <summary>
        /// Entries are added in a hand-chosen order that is not sorted by id, so an entry's
        /// position in Materiales does not match its id; for example Suelo Estabilizado in situ
        /// Tipo 3, id 16, comes right after id 11 and before Zahorra Natural, id 12.
        /// </summary>
        protected override void Inicializar() {
            // The arguments after the short name are hascbr, hasthickness, surfaceRought,
            // bituminousMaterial, calculateAxis, the colour as a signed ARGB int, the documentation
            // and canHavePins. Only the first four soils are marked as having a CBR.
            Materiales.Add(new Material0(0, "Suelo Inadecuado", "SIN", true, true, false, false, false, -2515608, "", false));
            // Suelo Marginal and Suelo Tolerable, ids 1 and 5, pass the same colour value, so
            // colour alone does not tell them apart.
            Materiales.Add(new Material1(1, "Suelo Marginal", "S00", true, true, false, false, false, -5930431, "", false));
            Materiales.Add(new Material5(5, "Suelo Tolerable", "S0", true, true, false, false, false, -5930431, "", false));
            Materiales.Add(new Material6(6, "Suelo Adecuado", "S1", true, true, false, false, false, -4277378, "", false));
            // From here on hascbr is false, while hasthickness stays true for every remaining
            // entry except Geotextil.
            Materiales.Add(new Material7(7, "Suelo Seleccionado Tipo 2", "S2", false, true, false, false, false, -5856685, "", false));
            Materiales.Add(new Material8(8, "Suelo Seleccionado Tipo 3", "S3", false, true, false, false, false, -7567034, "", false));
            Materiales.Add(new Material9(9, "Suelo Seleccionado Tipo 4", "S4", false, true, false, false, false, -26059, "", false));
            Materiales.Add(new Material10(10, "Suelo Estabilizado in situ Tipo 1", "S-EST1", false, true, false, false, false, -3775744, "", false));
            Materiales.Add(new Material11(11, "Suelo Estabilizado in situ Tipo 2", "S-EST2", false, true, false, false, false, -5876992, "", false));
            Materiales.Add(new Material16(16, "Suelo Estabilizado in situ Tipo 3", "S-EST3", false, true, false, false, false, -8388608, "", false));
            Materiales.Add(new Material12(12, "Zahorra Natural", "ZN", false, true, false, false, false, -4144960, "", false));
            Materiales.Add(new Material15(15, "Zahorra Artificial", "ZA", false, true, false, false, false, -5395027, "", false));
            // The five rock-cut grades differ only by id, name and class; they share the short
            // name ROCA and one colour, so the short name is not a unique key here.
            Materiales.Add(new Material13(13, "Desm. en Roca Muy Mala (RMR 1 a 20)", "ROCA", false, true, true, false, false, -8355712, "", false));
            Materiales.Add(new Material36(36, "Desm. en Roca Mala (RMR 21 a 40)", "ROCA", false, true, true, false, false, -8355712, "", false));
            Materiales.Add(new Material37(37, "Desm. en Roca Media (RMR 41 a 60)", "ROCA", false, true, true, false, false, -8355712, "", false));
            Materiales.Add(new Material38(38, "Desm. en Roca Buena (RMR 61 a 80)", "ROCA", false, true, true, false, false, -8355712, "", false));
            Materiales.Add(new Material39(39, "Desm. en Roca Muy Buena (RMR 81 a 100)", "ROCA", false, true, true, false, false, -8355712, "", false));
            Materiales.Add(new Material14(14, "Todo uno", "TU", false, true, false, false, false, -6579301, "", false));
            // Geotextil is the only entry with hasthickness false, and every one of its flags is
            // false.
            Materiales.Add(new Material17(17, "Geotextil", "GE", false, false, false, false, false, -6579301, "", false));
            // The three foundation categories are the first entries with calculateAxis true; from
            // here to the end, Mezcla Abierta en Frío is the only entry that leaves it false.
            Materiales.Add(new Material19(19, "Cimiento del Firme Cat. Baja", "CFB", false, true, true, false, true, -6447872, "", false));
            Materiales.Add(new Material20(20, "Cimiento del Firme Cat. Media", "CFM", false, true, true, false, true, -7566336, "", false));
            Materiales.Add(new Material21(21, "Cimiento del Firme Cat. Alta", "CFA", false, true, true, false, true, -8355840, "", false));
            // The bituminous mixes from D to M, together with Gravaemulsión, are the only entries
            // marked bituminous.
            Materiales.Add(new Material22(22, "Mezcla Densa", "D", false, true, true, true, true, -10843277, "", false));
            Materiales.Add(new Material23(23, "Mezcla Semidensa", "S", false, true, true, true, true, -9264246, "", false));
            Materiales.Add(new Material24(24, "Mezcla Gruesa", "G", false, true, true, true, true, -6964825, "", false));
            Materiales.Add(new Material25(25, "Mezcla Drenante", "PA", false, true, true, true, true, -5387845, "", false));
            Materiales.Add(new Material26(26, "Mezcla de Alto Módulo", "AM", false, true, true, true, true, -11898530, "", false));
            Materiales.Add(new Material27(27, "Mezcla Discontinua en Caliente (F)", "F", false, true, true, true, true, -10447474, "", false));
            Materiales.Add(new Material28(28, "Mezcla Discontinua en Caliente (M)", "M", false, true, true, true, true, -11568266, "", false));
            // Unlike the mixes above it, Mezcla Abierta en Frío is neither bituminous nor
            // axis-calculated, yet it keeps surfaceRought true.
            Materiales.Add(new Material29(29, "Mezcla Abierta en Frío", "AF", false, true, true, false, false, -7555665, "", false));
            // SC-3, SC-4 and Gravacemento are the only entries with surfaceRought false and
            // calculateAxis true.
            Materiales.Add(new Material30(30, "Suelocemento SC-3", "SC-3", false, true, false, false, true, -3550809, "", false));
            Materiales.Add(new Material31(31, "Suelocemento SC-4", "SC-4", false, true, false, false, true, -6242940, "", false));
            Materiales.Add(new Material32(32, "Gravacemento", "GC", false, true, false, false, true, -4733807, "", false));
            // Gravaemulsión reuses the short name GE already given to Geotextil, id 17, so that
            // short name does not single out one entry.
            Materiales.Add(new Material40(40, "Gravaemulsión", "GE", false, true, true, true, true, -8213885, "", false));
            // The reinforced continuous pavements, ids 41 to 43, pass the same flags as the plain
            // vibrated slabs below, differing from them only in canHavePins.
            Materiales.Add(new Material41(41, "Pavimento Continuo de Hormigón Armado HF-4,5", "PCHA-HF4,5", false, true, true, false, true, -9422201, "", false));
            Materiales.Add(new Material42(42, "Pavimento Continuo de Hormigón Armado HF-4,0", "PCHA-HF4,0", false, true, true, false, true, -7517781, "", false));
            Materiales.Add(new Material43(43, "Pavimento Continuo de Hormigón Armado HF-3,5", "PCHA-HF3,5", false, true, true, false, true, -5276985, "", false));
            // Only ids 44–46, the plain vibrated concrete slabs, set canHavePins to
            // true. The lean concrete HM, id 47, leaves it false.
            Materiales.Add(new Material44(44, "Hormigón Vibrado en Masa HF-4,5", "HV-HF4,5", false, true, true, false, true, -7719038, "", true));
            Materiales.Add(new Material45(45, "Hormigón Vibrado en Masa HF-4,0", "HV-HF4,0", false, true, true, false, true, -5421661, "", true));
            Materiales.Add(new Material46(46, "Hormigón Vibrado en Masa HF-3,5", "HV-HF3,5", false, true, true, false, true, -4301643, "", true));
            Materiales.Add(new Material47(47, "Hormigón Magro Vibrado", "HM", false, true, true, false, true, -4831367, "", false));
        }
    }
}
