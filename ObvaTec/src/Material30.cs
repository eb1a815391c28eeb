using System;
using ObdeRix.Base;
using DaldeVex;

namespace ObvaTec
{
    /*By bituminous material, we means agregat et bitume, les revêtement bitumineux*/
    [Serializable]
    public class Material30 : Material
    {
        /// <summary>
        /// Same parameter list as the other catalogue materials, passed unchanged to the base
        /// constructor.
        /// </summary>
        public Material30(int id, string name, string shortname,
            bool hascbr, bool hasthickness, bool surfaceRought, bool bituminousMaterial,
            bool calculateAxis, int colorARGB, string doc, bool canHavePins)
            : base(id, name, shortname, hascbr, hasthickness, surfaceRought, bituminousMaterial,
            calculateAxis, colorARGB, doc, canHavePins)
        {}

        /// <summary>
        /// Copy constructor used only by CloneMe, so a clone keeps the Material30 type.
        /// </summary>
        protected Material30(Material original)
            : base(original)
        { }

        /// <summary>
        /// A fixed modulus of 2000; the trailing values are comments and are never used.
        /// </summary>
        public override double YoungModule
        { get { return 2000; } } //RB3    //4000 RB4      //6000 BB1     //8000 BB2     //10000 BB3

        public override double PoissonModule
        { get { return 0.25; } }

        public override bool ValidInZone(LayerZone zone)
        {
            // Only Pavement is accepted; every other zone returns false.
            return ((zone == LayerZone.Pavement ? true : false));
        }

        public override double MaxCBR()
        { return 25; }

        public override double MinCBR()
        { return 1; }

        //il y a d'autre abaque pour BB couche de base, BB couche d'assise, couche d'enrobée traïté aux liants hydrauliques, semi-rigide riches
        public override double AlspahltPavementSafetyFactor(out Notification notification)
        { notification = null; return Math.Pow(10, (1-Math.Abs(MaxTangentialStress(LayerSide.Bottom) )/0.43)/0.065); }        //BB

        /// <summary>
        /// Thickness limits are 20 to 30.
        /// </summary>
        public override double MaxThickness()
        { return 30; }   //epaisseur d'une couche de roulement, elle depend du classe des routes de la capacité ou d'autres choses

        public override double MinThickness()
        { return 20; }

        public override Material CloneMe()
        {
            return new Material30(this);
        }

        public override double ThicknessReduction()
        { return 1; }


        public override bool ValidForTraffic(TrafficCategory category)
        {
            // This relies on the enum's declared order: only categories declared after T3A are
            // accepted. T3A itself and all earlier categories return false.
            if (category > TrafficCategory.T3A)
                return true;

            return false;
        }

        public override double LongTermFlexoTractionResistance()
        { return 0; }
    }
}
