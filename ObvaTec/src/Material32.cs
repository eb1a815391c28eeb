/*
 * Defines a stiff Pavement-zone material with a YoungModule of 20000 and a PoissonModule of 0.25.
 * It allows CBR from 1 to 25 and a thickness from 20 to 30. Its safety factor uses the same
 * exponential form on bottom-side MaxTangentialStress as Material31, with a divisor of 1.30.
 */
using System;
using ObdeRix.Base;
using DaldeVex;
namespace ObvaTec
{
    [Serializable]
    public class Material32 : Material
    {
        public Material32(int id, string name, string shortname,
            bool hascbr, bool hasthickness, bool surfaceRought, bool bituminousMaterial,
            bool calculateAxis, int colorARGB, string doc, bool canHavePins)
            : base(id, name, shortname, hascbr, hasthickness, surfaceRought, bituminousMaterial,
            calculateAxis, colorARGB, doc, canHavePins)
        { }

        protected Material32(Material original)
            : base(original)
        { }

        public override double YoungModule
        { get { return 20000; } }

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

        /// <summary>
        /// 10^((1 - |stress|/1.30)/0.065): a stress of 1.30 gives 1, and 0.65 gives (0.5/0.065), or
        /// 7.69, which is about 4.9e7. Values above 1.30 give less than 1.
        /// </summary>
        public override double AlspahltPavementSafetyFactor(out Notification notification)
        { notification = null; return Math.Pow(10, (1 - Math.Abs(MaxTangentialStress(LayerSide.Bottom)) / 1.30) / 0.065); }

        public override double MaxThickness()
        { return 30; }

        public override double MinThickness()
        { return 20; }

        /// <summary>
        /// Keeps the Material32 type in the clone by using the protected copy constructor.
        /// </summary>
        public override Material CloneMe()
        {
            return new Material32(this);
        }

        public override double ThicknessReduction()
        { return 1; }


        /// <summary>
        /// Accepts every traffic category.
        /// </summary>
        public override bool ValidForTraffic(TrafficCategory category)
        {
            return true;
        }

        public override double LongTermFlexoTractionResistance()
        { return 0; }

    }
}
