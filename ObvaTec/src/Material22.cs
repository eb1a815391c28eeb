/*
 * Defines a material that is valid only in the Pavement zone, with a YoungModule of 6000 and a
 * PoissonModule of 0.33. It allows CBR from 1 to 25 and a thickness from 4 to 15. Its safety
 * factor is computed from MaxRadialDef on the bottom side of the layer. Every other answer is a
 * constant: no thickness scaling, any traffic category, and zero long-term resistance.
 */
using System;
using ObdeRix.Base;
using DaldeVex;
namespace ObvaTec
{
    [Serializable]
    public class Material22 : Material
    {
        public Material22(int id, string name, string shortname,
            bool hascbr, bool hasthickness, bool surfaceRought, bool bituminousMaterial,
            bool calculateAxis, int colorARGB, string doc, bool canHavePins)
            : base(id, name, shortname, hascbr, hasthickness, surfaceRought, bituminousMaterial,
            calculateAxis, colorARGB, doc, canHavePins)
        { }

        protected Material22(Material original)
            : base(original)
        { }

        public override double YoungModule
        { get { return 6000; } }

        public override double PoissonModule
        { get { return 0.33; } }

        public override bool ValidInZone(LayerZone zone)
        {
            // Only Pavement is accepted; every other zone returns false.
            return ((zone == LayerZone.Pavement ? true : false));
        }

        public override double MaxCBR()
        { return 25; }

        public override double MinCBR()
        { return 1; }

        /// <summary>
        /// Sets notification to null because an out parameter has to be assigned before the method
        /// returns, so this material never reports a message.
        /// </summary>
        public override double AlspahltPavementSafetyFactor(out Notification notification)
        {
            notification = null;
            // Radial strain at the bottom of the layer, exponent about -3.67. A strain of 0.00692 gives
            // 1, and 0.00346 gives about 12.7. Zero strain gives positive infinity.
            return Math.Pow(Math.Abs(MaxRadialDef(LayerSide.Bottom)) / 0.00692, -3.670667694);
        }

        public override double MaxThickness()
        { return 15; }

        public override double MinThickness()
        { return 4; }

        /// <summary>
        /// Returns a new Material22 made by the protected copy constructor, so the clone keeps this
        /// type and its overrides.
        /// </summary>
        public override Material CloneMe()
        {
            return new Material22(this);
        }

        public override double ThicknessReduction()
        { return 1; }


        /// <summary>
        /// No category is rejected here.
        /// </summary>
        public override bool ValidForTraffic(TrafficCategory category)
        {
            return true;
        }

        public override double LongTermFlexoTractionResistance()
        {
            return 0;
        }
    }
}
