/*
 * Defines a concrete material by overriding Material with fixed values for stiffness, Poisson
 * ratio, CBR and thickness limits, and long-term flexotraction strength. It is valid only in the
 * ConcretePavement zone. Both its thickness reduction and its traffic validity depend on the
 * traffic category, and the thickness reduction reads that category from the owning layer's
 * section.
 */
using System;

using ObdeRix;
using ObdeRix.Base;

namespace ObvaTec {

    /// <summary>
    /// Hormigón Vibrado en Masa HF-4,0
    /// </summary>
    [Serializable()]
	public class Material45 : Material {
		public Material45(int id , string name , string shortname ,
            bool hascbr , bool hasthickness , bool surfaceRought , bool bituminousMaterial , bool calculateAxis , int colorARGB , string doc , bool canHavePins) :
			base(id , name , shortname , hascbr , hasthickness , surfaceRought , bituminousMaterial , calculateAxis , colorARGB , doc , canHavePins) {
		}
		/// <summary>
		/// CloneMe uses this copy constructor so that a clone stays a Material45. What is copied is
		/// decided by the base Material(Material) constructor.
		/// </summary>
		protected Material45(Material m) : base(m) { }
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
            // This is a power law on the bottom radial deformation, with its sign dropped and
            // scaled by 0.006443. A deformation of exactly 0.006443 gives 1.0, and twice that
            // gives 2^-3.67 ≈ 0.079. A deformation of zero makes Math.Pow return positive
            // infinity.
            return Math.Pow(Math.Abs(MaxRadialDef(DaldeVex.LayerSide.Bottom)) / 0.006443 , -3.670667694);
        }
        public override double MaxThickness() {
            return 15.0;
        }
        public override double MinThickness() {
            return 4.0;
        }
        public override Material CloneMe() {
            return new Material45(this);
        }
        public override double ThicknessReduction() {
            // The T4A test repeats the same value, so only T3A/T3B (0.75) and T4A (0.85) reduce the
            // thickness. Every other category gives 1.0. This needs Layer and its Section to be
            // set.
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
            // Every category from T1 upward is accepted.
            if (category >= TrafficCategory.T1) {
                return true;
            } else {
                return false;
            }
        }
        public override double LongTermFlexoTractionResistance() {
            return 4.4;
        }
    }
}
