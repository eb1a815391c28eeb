using System;

using ObdeRix;
using ObdeRix.Base;

namespace ObvaTec {

    /// <summary>
    /// Hormigón Vibrado en Masa HF-3,5
    /// </summary>
    [Serializable()]
	public class Material46 : Material {
		/// <summary>
		/// The constructor forwards all its arguments to Material unchanged.
		/// </summary>
		public Material46(int id , string name , string shortname ,
            bool hascbr , bool hasthickness , bool surfaceRought , bool bituminousMaterial , bool calculateAxis , int colorARGB , string doc , bool canHavePins) :
			base(id , name , shortname , hascbr , hasthickness , surfaceRought , bituminousMaterial , calculateAxis , colorARGB , doc , canHavePins) {
		}
		/// <summary>
		/// This is the copy constructor used by CloneMe, so that a clone keeps the concrete type.
		/// </summary>
		protected Material46(Material m) : base(m) { }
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
            // The fatigue factor is (|bottom radial strain| / 0.006443)^-3.670667694. A strain at
            // the reference gives 1, and half of it gives about 12.7.
            return Math.Pow(Math.Abs(MaxRadialDef(DaldeVex.LayerSide.Bottom)) / 0.006443 , -3.670667694);
        }
        public override double MaxThickness() {
            return 15.0;
        }
        public override double MinThickness() {
            return 4.0;
        }
        public override Material CloneMe() {
            return new Material46(this);
        }
        public override double ThicknessReduction() {
            // The T4A check is duplicated, so only T3A/T3B map to 0.75 and T4A maps to 0.85.
            // Everything else stays at 1.0. Layer.Section must not be null.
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
            // This depends on the enum order. Only categories ordered after T2 are valid, so T2
            // and every heavier category are rejected.
            if (category > TrafficCategory.T2) {
                return true;
            } else {
                return false;
            }
        }
        public override double LongTermFlexoTractionResistance() {
            // The flexural strength is below the 4.4 of Material45, while the stiffness and limits
            // are the same.
            return 3.85;
        }
    }
}
