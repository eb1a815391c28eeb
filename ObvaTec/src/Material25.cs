using System;
using ObdeRix.Base;
using DaldeVex;
namespace ObvaTec
{
    /*CTB, CTRC, Cement BaseCourse
     * 
     * Cement stabilized base courses (CTB) exhibit tensile strengths in the range of 0.6 to 1.5MPa and Modulus of Elasticity in the range 14 GPa to 25 GPa (Bush, 1990; Sargious, 1991; PCA, 1995).
     * (Cement Treated Crashed Rock, CTCR) or Cement Stabilized Granular Base
     */
    [Serializable]
    public class Material25 : Material
    {
        /// <summary>
        /// Same parameter list as the other catalogue materials, passed unchanged to the base
        /// constructor.
        /// </summary>
        public Material25(int id, string name, string shortname,
            bool hascbr, bool hasthickness, bool surfaceRought, bool bituminousMaterial,
            bool calculateAxis, int colorARGB, string doc, bool canHavePins)
            : base(id, name, shortname, hascbr, hasthickness, surfaceRought, bituminousMaterial,
            calculateAxis, colorARGB, doc, canHavePins)
        { }

        /// <summary>
        /// Copy constructor used only by CloneMe, so a clone keeps the Material25 type.
        /// </summary>
        protected Material25(Material original)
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

        public override double AlspahltPavementSafetyFactor(out Notification notification)
        {
            notification = null;
            // The reference strain is 0.006443 and the exponent about -3.67. Equal strain gives 1,
            // and half gives about 12.7. Zero strain gives positive infinity.
            return Math.Pow(Math.Abs(MaxRadialDef(LayerSide.Bottom)) / 0.006443, -3.670667694);
        }

        /// <summary>
        /// The thickness range here is narrow: 4 to 6.
        /// </summary>
        public override double MaxThickness()
        { return 6; }

        public override double MinThickness()
        { return 4; }

        public override Material CloneMe()
        {
            
            return new Material25(this);
        }

        public override double ThicknessReduction()
        { return 1; }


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
