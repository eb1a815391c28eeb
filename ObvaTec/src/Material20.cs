/*
 * Defines a layer material through fixed answers to the Material base class: a stiffness pair, a
 * CBR range of 1 to 25, a thickness range of 1 to 30, the PavementBase zone only, and any traffic
 * category. The one computed value is the safety factor, built from MaxVerticalDef on the top side
 * of the layer, which the base class supplies.
 */
using System;
using ObdeRix.Base;
using DaldeVex;

namespace ObvaTec
{
    /*GW, Ground Water*/
    [Serializable]
    public class Material20 : Material
    {
        public Material20(int id, string name, string shortname,
            bool hascbr, bool hasthickness, bool surfaceRought, bool bituminousMaterial,
            bool calculateAxis, int colorARGB, string doc, bool canHavePins)
            : base(id, name, shortname, hascbr, hasthickness, surfaceRought, bituminousMaterial,
            calculateAxis, colorARGB, doc, canHavePins)
        { }

        protected Material20(Material original)
            : base(original)
        { }

        public override double YoungModule
        { get { return 100; } }

        public override double PoissonModule
        { get { return 0.35; } }

        public override bool ValidInZone(LayerZone zone)
        {
            // Only PavementBase is accepted; every other zone returns false.
            return ( (zone == LayerZone.PavementBase ? true : false) );
        }

        public override double MaxCBR()
        { return 25; }

        public override double MinCBR()
        { return 1; }

        /// <summary>
        /// Raises |MaxVerticalDef(Top)| / 0.0216 to the power -1/0.28, about -3.571. The int -1
        /// divided by the double 0.28 still gives a fractional exponent. For example, 0.0216 gives
        /// 1, 0.0108 gives about 11.9, and zero gives positive infinity.
        /// </summary>
        public override double AlspahltPavementSafetyFactor(out Notification notification)
        {
            notification = null;
            return Math.Pow(Math.Abs(MaxVerticalDef(LayerSide.Top)) / 0.0216, -1 / 0.28);
        }

        public override double MaxThickness()
        { return 30; }

        public override double MinThickness()
        { return 1; }

        public override Material CloneMe()
        {
            return new Material20(this);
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
