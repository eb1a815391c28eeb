/*
 * Defines a thin layer material for the Pavement zone, 1 to 4 thick, with a YoungModule of 4000
 * and a PoissonModule of 0.35. Its safety factor is the power law on MaxRadialDef at the bottom
 * side, with divisor 0.006443 and exponent -3.670667694.
 */
using System;
using ObdeRix.Base;
using DaldeVex;

namespace ObvaTec
{
    /*LC Lime Course*/
    [Serializable]
    public class Material28 : Material
    {
        public Material28(int id, string name, string shortname,
            bool hascbr, bool hasthickness, bool surfaceRought, bool bituminousMaterial,
            bool calculateAxis, int colorARGB, string doc, bool canHavePins)
            : base(id, name, shortname, hascbr, hasthickness, surfaceRought, bituminousMaterial,
            calculateAxis, colorARGB, doc, canHavePins)
        { }

        protected Material28(Material original)
            : base(original)
        { }

        public override double YoungModule
        { get { return 4000; } }

        public override double PoissonModule
        { get { return 0.35; } }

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
        /// Dividing by 0.006443 and raising to a negative power gives 1 at exactly 0.006443, about
        /// 12.7 at half that, and about 0.079 at double. Math.Abs makes the sign irrelevant.
        /// </summary>
        public override double AlspahltPavementSafetyFactor(out Notification notification)
        {   
            notification = null;
            return Math.Pow(Math.Abs(MaxRadialDef(LayerSide.Bottom)) / 0.006443, -3.670667694);   //SLA5
            // service à basse température = 175 µdef
            // long terme, fissuration par fatigue  = 240 µdef à 75 µdef
        }

        /// <summary>
        /// Together with MinThickness this gives the narrow range 1 to 4.
        /// </summary>
        public override double MaxThickness()
        { return 4; }

        public override double MinThickness()
        { return 1; }

        /// <summary>
        /// Copies through the protected constructor so the clone keeps the Material28 type.
        /// </summary>
        public override Material CloneMe()
        {
           
            return new Material28(this);
        }

        /// <summary>
        /// Returns 1, meaning no scaling whatever the traffic category. Material40 to Material44
        /// instead scale by 0.75 or 0.85.
        /// </summary>
        public override double ThicknessReduction()
        { return 1; }


        /// <summary>
        /// Accepts any category.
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
