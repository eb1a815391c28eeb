using ObdeRix.Base;

namespace ObdeRix.Design
{
    /// <summary>
    /// Base de las comprobaciones de diseño. Se inicializa con la sección de cimiento del
    /// subtramo y, en las comprobaciones de firme, con la sección de firme; recorre de arriba
    /// abajo la sección que se comprueba (la de firme si la hay).
    /// </summary>
    public abstract class DesignCheck
    {
        protected SubstretchSection m_sectionFoundation;
        protected Section m_sectionPavement;

        private LayerList m_layers;
        private int m_iCurrentLayer;

        public abstract bool IsValidFor(CheckType checkType);

        public abstract bool Check();

        public void Initialize(SubstretchSection foundation, Section pavement)
        {
            m_sectionFoundation = foundation;
            m_sectionPavement = pavement;
        }

        /// <summary>
        /// Lista de errores de la sección que se comprueba.
        /// </summary>
        protected ErrorList ErrorList
        {
            get { return CheckedSection.ErrorList; }
        }

        private Section CheckedSection
        {
            get { return m_sectionPavement != null ? m_sectionPavement : m_sectionFoundation; }
        }

        /// <summary>
        /// Empieza el recorrido de las capas de arriba abajo; la primera capa es la 1.
        /// </summary>
        protected void BeginTopDown(int firstLayer)
        {
            m_layers = CheckedSection.Layers;
            m_iCurrentLayer = firstLayer - 1;
        }

        /// <summary>
        /// Siguiente capa del recorrido, o null al terminar.
        /// </summary>
        protected Layer NextLayer()
        {
            if (m_iCurrentLayer >= m_layers.Count)
                return null;
            return m_layers[m_iCurrentLayer++];
        }

        /// <summary>
        /// Siguiente capa con espesor del recorrido, o null al terminar.
        /// </summary>
        protected Layer NextLayerWhithThick()
        {
            Layer layer;
            while ((layer = NextLayer()) != null && !layer.HasThickness)
            {
            }
            return layer;
        }

        /// <summary>
        /// Capa superior del cimiento del firme, o null si no hay.
        /// </summary>
        protected Layer GetTopFoundationLayer()
        {
            if (m_sectionFoundation == null || m_sectionFoundation.Layers.Count == 0)
                return null;
            return m_sectionFoundation.Layers[0];
        }
    }
}
