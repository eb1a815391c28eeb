/*
 * Defines a Pavement-zone material with a low YoungModule of 1500 and a PoissonModule of 0.35. Its
 * CBR range is narrowed to 3 to 10, where most of these materials allow 1 to 25. Its thickness
 * runs from 4 to 15. The safety factor follows the same bottom-side MaxRadialDef power law as
 * Material24.
 */
using System;
using ObdeRix.Base;
using DaldeVex;

namespace ObvaTec
{
    /*SY Semi-rigid or Humid Course*/
    [Serializable]
    public class Material29 : Material
    {
        public Material29(int id, string name, string shortname,
            bool hascbr, bool hasthickness, bool surfaceRought, bool bituminousMaterial,
            bool calculateAxis, int colorARGB, string doc, bool canHavePins)
            : base(id, name, shortname, hascbr, hasthickness, surfaceRought, bituminousMaterial,
            calculateAxis, colorARGB, doc, canHavePins)
        { }

        protected Material29(Material original)
            : base(original)
        { }

        public override double YoungModule
        { get { return 1500; } }  // semi-rigides riches vont jusqu'à 6000 et une valeur de think Bitume 15000

        public override double PoissonModule
        { get { return 0.35; } }  

        public override bool ValidInZone(LayerZone zone)
        {
            // Only Pavement is accepted; every other zone returns false.
            return ((zone == LayerZone.Pavement ? true : false));
        }

        /// <summary>
        /// This range, 3 to 10, is narrower than the 1 to 25 used by the other materials here.
        /// </summary>
        public override double MaxCBR()
        { return 10; }

        public override double MinCBR()
        { return 3; }

        /// <summary>
        /// Gives 1 when |MaxRadialDef(Bottom)| equals 0.006443. Halving the value multiplies the
        /// result by about 12.7, and zero gives positive infinity.
        /// </summary>
        public override double AlspahltPavementSafetyFactor(out Notification notification)
        {
            notification = null;
            return Math.Pow(Math.Abs(MaxRadialDef(LayerSide.Bottom)) / 0.006443, -3.670667694);   //SLA5
            // service à basse température = 175 µdef
            // long terme, fissuration par fatigue  = 240 µdef à 75 µdef
        }

        public override double MaxThickness()
        { return 15; }

        public override double MinThickness()
        { return 4; }

        /// <summary>
        /// Copies through the protected constructor, so the clone stays a Material29 with the same
        /// constants.
        /// </summary>
        public override Material CloneMe()
        {
           
            return new Material29(this);
        }

        /// <summary>
        /// No thickness scaling for any traffic category.
        /// </summary>
        public override double ThicknessReduction()
        { return 1; }


        /// <summary>
        /// Accepts any traffic category.
        /// </summary>
        public override bool ValidForTraffic(TrafficCategory category)
        {
            return true;
        }

        public override double LongTermFlexoTractionResistance()
        { return 0; }
    }
}
