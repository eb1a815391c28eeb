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
    public class Material26 : Material
    {
        /// <summary>
        /// Same parameter list as the other catalogue materials, passed unchanged to the base
        /// constructor.
        /// </summary>
        public Material26(int id, string name, string shortname,
            bool hascbr, bool hasthickness, bool surfaceRought, bool bituminousMaterial,
            bool calculateAxis, int colorARGB, string doc, bool canHavePins)
            : base(id, name, shortname, hascbr, hasthickness, surfaceRought, bituminousMaterial,
            calculateAxis, colorARGB, doc, canHavePins)
        { }

        /// <summary>
        /// Copy constructor used only by CloneMe, so a clone keeps the Material26 type.
        /// </summary>
        protected Material26(Material original)
            : base(original)
        { }

        public override double YoungModule
        { get { return 11000; } }

        public override double PoissonModule
        { get { return 0.30; } }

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
            // The reference strain is 0.006612. Equal strain gives 1, and 0.003306 gives about
            // 12.7. Zero strain gives positive infinity. Larger strains fall below 1.
            return Math.Pow(Math.Abs(MaxRadialDef(LayerSide.Bottom)) / 0.006612, -3.670667694);
        }

        /// <summary>
        /// Thickness limits are 6 to 12.
        /// </summary>
        public override double MaxThickness()
        { return 12; }

        public override double MinThickness()
        { return 6; }

        public override Material CloneMe()
        {
            return new Material26(this);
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
