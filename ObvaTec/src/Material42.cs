using System;
using ObdeRix.Base;
using DaldeVex;
namespace ObvaTec
{
    /*GNT-1A, TCS1, Wearing course in the form of double surface dressing*/
    [Serializable]
    public class Material42 : Material
    {
        /// <summary>
        /// Same parameter list as the other catalogue materials, passed unchanged to the base
        /// constructor.
        /// </summary>
        public Material42(int id, string name, string shortname,
            bool hascbr, bool hasthickness, bool surfaceRought, bool bituminousMaterial,
            bool calculateAxis, int colorARGB, string doc, bool canHavePins)
            : base(id, name, shortname, hascbr, hasthickness, surfaceRought, bituminousMaterial,
            calculateAxis, colorARGB, doc, canHavePins)
        { }

        /// <summary>
        /// Copy constructor used only by CloneMe, so a clone keeps the Material42 type.
        /// </summary>
        protected Material42(Material original)
            : base(original)
        { }

        public override double YoungModule
        { get { return 5000; } }

        public override double PoissonModule
        { get { return 0.33; } }

        public override bool ValidInZone(LayerZone zone)
        {
            // Only ConcretePavement is accepted; every other zone returns false.
            return ((zone == LayerZone.ConcretePavement ? true : false));
        }

        public override double MaxCBR()
        { return 25; }

        public override double MinCBR()
        { return 1; }

        public override double AlspahltPavementSafetyFactor(out Notification notification)
        {
            notification = null;
            // A strain of 0.006443 gives 1, and half that strain gives about 12.7. Zero strain
            // gives positive infinity.
            return Math.Pow(Math.Abs(MaxRadialDef(LayerSide.Bottom)) / 0.006443, -3.670667694);   //SLA5
            // service à basse température = 175 µdef
            // long terme, fissuration par fatigue  = 240 µdef à 75 µdef
        }

        public override double MaxThickness()
        { return 15; }

        public override double MinThickness()
        { return 4; }

        public override Material CloneMe()
        {
            return new Material42(this);
        }

        /// <summary>
        /// Needs Layer and Layer.Section to be set, because both are dereferenced. T3A and T3B give
        /// 0.75, T4A gives 0.85, and every other category gives 1. For example, 12 under T3B scales
        /// to 9.
        /// </summary>
        public override double ThicknessReduction()
        {
            if (this.Layer.Section.TrafficCategory == TrafficCategory.T3A || this.Layer.Section.TrafficCategory == TrafficCategory.T3B)
                return 0.75;

            if (this.Layer.Section.TrafficCategory == TrafficCategory.T4A || this.Layer.Section.TrafficCategory == TrafficCategory.T4A)
                return 0.85;

            return 1;
        }


        public override bool ValidForTraffic(TrafficCategory category)
        {
            // Relies on enum order: every category declared after T0 is accepted, and T0 and
            // earlier are rejected.
            return (category > TrafficCategory.T0 ? true : false);
        }

        public override double LongTermFlexoTractionResistance()
        { return 4.40; }
    }
}
