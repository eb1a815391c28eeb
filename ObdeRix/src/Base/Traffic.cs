using System;
using WELDAVIK.Runtime.StateManagement;

namespace ObdeRix.Base
{
    /// <summary>
    /// Tráfico de un tramo: da la categoría de tráfico y los ejes equivalentes de cálculo que
    /// usan el firme y el cimiento del tramo.
    /// </summary>
    [Serializable]
    [ClassComplex]
    public abstract class Traffic : ProjectElementBase
    {
        private Stretch m_stretch;
        protected TrafficCategory m_trafficCategory;
        protected long m_lCalculationAxes;

        protected Traffic()
        {
        }

        protected Traffic(Stretch stretch)
        {
            m_stretch = stretch;
        }

        /// <summary>
        /// Copia la categoría y los ejes de otro tráfico (de cualquier tipo) y su tramo.
        /// </summary>
        protected Traffic(Traffic source)
        {
            m_stretch = source.m_stretch;
            m_trafficCategory = source.TrafficCategory;
            m_lCalculationAxes = source.CalculationAxes;
        }

        /// <summary>
        /// Tramo al que pertenece el tráfico; al asignarlo, el tráfico toma los valores por defecto
        /// del firme del tramo.
        /// </summary>
        public Stretch Stretch
        {
            get { return m_stretch; }
            set { m_stretch = value; ChangePavementType(value); }
        }

        public virtual TrafficCategory TrafficCategory
        {
            get { return m_trafficCategory; }
            set
            {
                if (m_trafficCategory != value)
                {
                    m_trafficCategory = value;
                    if (!m_bBulkUpdate)
                        Soil();
                }
            }
        }

        public virtual long CalculationAxes
        {
            get { return m_lCalculationAxes; }
            set
            {
                if (m_lCalculationAxes != value)
                {
                    m_lCalculationAxes = value;
                    if (!m_bBulkUpdate)
                        Soil();
                }
            }
        }

        public override string Name
        {
            // The only traffic name among the resources; both kinds of traffic show it.
            get { return Resources.sName_LinearCalculationTraffic; }
        }

        public override string Path
        {
            get { return string.Format(Resources.sPathStructure, m_stretch.Path, Name); }
        }

        /// <summary>
        /// Ajusta el tráfico al tipo de firme del tramo (lo llama el tramo al cambiar el firme).
        /// </summary>
        public virtual void ChangePavementType(Stretch stretch)
        {
        }

        /// <summary>
        /// Clona el tráfico trasladándolo a otro tramo.
        /// </summary>
        public Traffic Clone(Stretch newOwner)
        {
            Traffic traffic = (Traffic)Cloneme();
            traffic.m_stretch = newOwner;
            return traffic;
        }

        /// <summary>
        /// Un cambio del tráfico obliga a recalcular el tramo, su firme y sus cimientos.
        /// </summary>
        public override void Soil()
        {
            base.Soil();
            if (m_stretch != null)
            {
                m_stretch.Soil();
                m_stretch.Pavement.SolidNoPropagate();
                foreach (Substretch substretch in m_stretch.Substretchs)
                    substretch.Section.Soil();
            }
        }
    }
}
