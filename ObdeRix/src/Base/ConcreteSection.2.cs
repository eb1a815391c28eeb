using System;
using DaldeVex;
using WELDAVIK.Runtime.StateManagement;

namespace ObdeRix.Base
{
    /// <summary>
    /// Secci鏮 de un tramo de pav. r靴ido de concreto CRCP
    /// </summary>
    /// <remarks>
    /// La clase no existe para Tramos de pavimentos asf疴licos
    /// </remarks>
    [Serializable()]
    [ClassComplex()]
    public class ConcreteSection : Section
    {
        #region Constructores
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="container">Contenedor, generalmente Pavimento</param>
        public ConcreteSection(ProjectElementBase container)
            : base(container)
        {
            // Only this constructor sets the platform; the copy constructors leave it to the base.
            m_Platform = PlatformType.Pavement;
        }

        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name="source">Secci蚤 original</param>
        public ConcreteSection(ConcreteSection source) : base(source) { }
        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name="container">Contenedor especifico</param>
        /// <param name="source">Secci蚤 original</param>
        public ConcreteSection(ProjectElementBase container, ConcreteSection source)
            : base(container, source)
        {
        }
        #endregion
        #region Propiedades Sistema
        /// <summary>
        /// Obtiene la lista de errores del contenedor
        /// </summary>
        public override ErrorList ErrorList
        {
            get
            {
                // Container must be a Pavement here, although the constructors accept any
                // ProjectElementBase; any other container makes this cast throw
                // InvalidCastException.
                Pavement w_Pav = (Pavement)this.Container;
                return w_Pav.Stretch.Project.ErrorList;
            }
        }
        /// <summary>
        /// Obtiene la categor眼 de tr烱sito del container
        /// </summary>
        public override TrafficCategory TrafficCategory
        {
            get
            {
                // The traffic category comes from the pavement's stretch, so sections under one
                // stretch share it.
                Pavement w_Pav = (Pavement)this.Container;
                return w_Pav.Stretch.Traffic.TrafficCategory;
            }
        }
        /// <summary>
        /// Indica si las propiedades del elemento son v痀idas para la 
        /// operaci蚤
        /// </summary>
        public override bool IsValid
        {
            // The section adds no checks of its own; it is valid exactly when its container is.
            get { return Container.IsValid; }
        }
        /// <summary>
        /// Zona predeterminada para capas Base o Superior
        /// </summary>
        protected override LayerZone DefaultZone
        {
            get { return LayerZone.ConcretePavement; }
        }
        #endregion
        #region Copia
        /// <summary>
        /// M餽odo cl烱ico que copia la secci蚤. Elimina la relaci蚤 con el
        /// tramo, el Id obtendr la numeraci蚤 que se les d
        /// </summary>
        /// <returns>Copia exacta de la secci蚤</returns>
        protected override ProjectElementBase Cloneme()
        {
            return new ConcreteSection(this);
        }
        #endregion
        #region Solo desde Pavimento
        /// <summary>
        /// Saca la secci蚤 del tramo
        /// </summary>
        public override void Soil()
        {
            //El tramo no tiene el control de estas secciones por facilidad...
            base.Soil();
            // Removing the section also removes the pavement that contains it, so a pavement never
            // stays behind without this section; the section's own removal runs first.
            m_container.Soil();
        }
        #endregion

    }
}
