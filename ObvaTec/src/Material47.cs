using System;

using ObdeRix;
using ObdeRix.Base;

namespace ObvaTec {

    /// <summary>
    /// Hormigón Magro Vibrado
    /// </summary>
    [Serializable()]
	public class Material47 : Material {
		/// <summary>
		/// The constructor forwards every argument to Material without change.
		/// </summary>
		public Material47(int id , string name , string shortname ,
            bool hascbr , bool hasthickness , bool surfaceRought , bool bituminousMaterial , bool calculateAxis , int colorARGB , string doc , bool canHavePins) :
			base(id , name , shortname , hascbr , hasthickness , surfaceRought , bituminousMaterial , calculateAxis , colorARGB , doc , canHavePins) {
		}
		/// <summary>
		/// This is the copy constructor used by CloneMe, so that a clone keeps the concrete type.
		/// </summary>
		protected Material47(Material m) : base(m) { }
		public override double YoungModule {
			get {
				return 5000.0;
			}
		}
		public override double PoissonModule {
			get {
				return 0.33;
			}
		}
		public override bool ValidInZone(LayerZone zone) {
			// Lean concrete is only a layer of the concrete pavement section, whose layers are in
			// ConcretePavement (ConcreteSection.DefaultZone); it shares that zone with the HF slabs.
			if (zone == LayerZone.ConcretePavement) {
				return true;
			} else {
				return false;
			}
		}
        public override double MaxCBR() {
            return 25.0;
        }
        public override double MinCBR() {
            return 1.0;
        }
        public override double AlspahltPavementSafetyFactor(out Notification notification) {
            notification = null;
            // The same strain-based fatigue law as the slabs: a strain of 0.006443 gives a factor
            // of 1, and larger strains fall off with the -3.67 exponent.
            return Math.Pow(Math.Abs(MaxRadialDef(DaldeVex.LayerSide.Bottom)) / 0.006443 , -3.670667694);
        }
        public override double MaxThickness() {
            return 15.0;
        }
        public override double MinThickness() {
            return 4.0;
        }
        public override Material CloneMe() {
            return new Material47(this);
        }
        public override double ThicknessReduction() {
            // The T4A comparison is repeated, so T3A/T3B give 0.75 and T4A gives 0.85. Other
            // categories keep the full thickness. Layer.Section is required.
            if (Layer.Section.TrafficCategory == TrafficCategory.T3A ||
                Layer.Section.TrafficCategory == TrafficCategory.T3B) {
                return 0.75;
            } else if (Layer.Section.TrafficCategory == TrafficCategory.T4A ||
                Layer.Section.TrafficCategory == TrafficCategory.T4A) {
                return 0.85;
            }
            return 1.0;
        }
        public override bool ValidForTraffic(TrafficCategory category) {
            // Validity is the reverse of Material46: only T2 and the categories ordered before it
            // are accepted.
            if (category <= TrafficCategory.T2) {
                return true;
            } else {
                return false;
            }
        }
        public override double LongTermFlexoTractionResistance() {
            // This returns the highest flexural strength of the three concrete classes, even
            // though its stiffness is the same.
            return 4.95;
        }
    }
}
