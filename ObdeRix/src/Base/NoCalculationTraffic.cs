using System;
using WELDAVIK.Runtime.StateManagement;

namespace ObdeRix.Base
{
    /// <summary>
    /// Tráfico sin cálculo: la categoría y los ejes equivalentes los introduce el usuario.
    /// </summary>
    [Serializable]
    [ClassComplex]
    public class NoCalculationTraffic : Traffic
    {
        public NoCalculationTraffic()
        {
        }

        public NoCalculationTraffic(Stretch stretch)
            : base(stretch)
        {
        }

        /// <summary>
        /// Parte de la categoría y los ejes de otro tráfico (al cambiar el tipo de tráfico).
        /// </summary>
        public NoCalculationTraffic(Traffic source)
            : base(source)
        {
        }

        [PropertyState]
        public override TrafficCategory TrafficCategory
        {
            get { return base.TrafficCategory; }
            set { base.TrafficCategory = value; }
        }

        [PropertyState]
        public override long CalculationAxes
        {
            get { return base.CalculationAxes; }
            set { base.CalculationAxes = value; }
        }

        protected override ProjectElementBase Cloneme()
        {
            return new NoCalculationTraffic(this);
        }
    }
}
