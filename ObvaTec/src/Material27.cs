using System;
using ObdeRix.Base;
using DaldeVex;

namespace ObvaTec
{
    /*LAC, Lime-Aggregate Mixe*/
    [Serializable]
    public class Material27 : Material
    {
        /// <summary>
        /// Same parameter list as the other catalogue materials, passed unchanged to the base
        /// constructor.
        /// </summary>
        public Material27(int id, string name, string shortname,
            bool hascbr, bool hasthickness, bool surfaceRought, bool bituminousMaterial,
            bool calculateAxis, int colorARGB, string doc, bool canHavePins)
            : base(id, name, shortname, hascbr, hasthickness, surfaceRought, bituminousMaterial,
            calculateAxis, colorARGB, doc, canHavePins)
        { }

        /// <summary>
        /// Copy constructor used only by CloneMe, so a clone keeps the Material27 type.
        /// </summary>
        protected Material27(Material original)
            : base(original)
        { }

        public override double YoungModule
        { get { return 4000; } }

        public override double PoissonModule
        { get { return 0.35; } }  // indicatif pour SLA5 alors que valeur à 0.15 pour les LAC décrits dans le guide technique LAC operation de d'entretien LCPC 1992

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
            // The reference strain is 0.006443. Equal strain gives 1, and half gives about 12.7.
            // Zero strain gives positive infinity. The trailing comments below the return are
            // never executed.
            return Math.Pow(Math.Abs(MaxRadialDef(LayerSide.Bottom)) / 0.006443, -3.670667694);   //SLA5
            // service à basse température = 175 µdef
            // long terme, fissuration par fatigue  = 240 µdef à 75 µdef
        }

        /// <summary>
        /// Thickness limits are 1 to 4.
        /// </summary>
        public override double MaxThickness()
        { return 4; }

        public override double MinThickness()
        { return 1; }

        public override Material CloneMe()
        {
            return new Material27(this);
        }

        public override double ThicknessReduction()
        { return 1; }


        public override bool ValidForTraffic(TrafficCategory category)
        {
            return true;
        }

        public override double LongTermFlexoTractionResistance()
        { return 0; }
    }
}
