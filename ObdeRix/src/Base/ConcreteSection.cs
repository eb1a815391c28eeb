using System;
using WELDAVIK.Runtime.StateManagement;

namespace ObdeRix.Base
{
	/// <summary>
	/// Descripción de ConcreteSection.
	/// </summary>
	[Serializable()]
	[ClassComplex]
	public class ConcreteSection: Section
	{
		#region Constructores de Clase

		public ConcreteSection(ProjectElementBase container) : base(container)
		{
			// Concrete sections always start on the Pavement platform.
			m_Platform = PlatformType.Pavement;
		}

		/// <summary>
		/// Duplica la sección sin asignar contenedor
		/// </summary>
		/// <param name="source">Sección original</param>
		public ConcreteSection(ConcreteSection source) : base(source)
		{
		}
		
		/// <summary>
		/// Duplica la sección asignandole nuevo contenedor
		/// </summary>
		/// <param name="source">Sección original</param>
		/// <param name="container">Contenedor de la sección duplicada</param>
		public ConcreteSection(ProjectElementBase container, ConcreteSection source) : base(container, source)
		{
		}
		#endregion
		
		#region Propiedades

		/// <summary>
		/// Origen de datos del contenedor genérico, esto es la lista para todas las warnings del proyecto
		/// </summary>
		public override ErrorList ErrorList
		{
			get 
			{ 
				// The container must be a Pavement with a stretch and project. Any other container
				// type throws InvalidCastException.
				Pavement pavement = (Pavement)Container;
				return pavement.Stretch.Project.ErrorList; 
			}
		}
		
		/// <summary>
		/// Categoría de tráfico de la sección, esto es toda la categoría de tráfico del proyecto
		/// </summary>
		public override TrafficCategory TrafficCategory
		{
			get 
			{
				Pavement pavement = (Pavement)Container;
				return pavement.Stretch.Traffic.TrafficCategory;
			}
		}				
		
		public override bool IsValid
		{
			// Validity is taken entirely from the container.
			get { return Container.IsValid ; }
		}
		#endregion
		
		#region Metodos Abstractos

		protected override LayerZone DefaultZone
		{
			get { return LayerZone.ConcretePavement; }
		}
		
		/// <summary>
		/// Realiza una copia del objeto, devolviendo la sección clonada sin contenedor
		/// </summary>
		/// <returns></returns>
		protected override ProjectElementBase Cloneme()
		{
			return new ConcreteSection(this);
		}

		/// <summary>
		/// Define la variable de la sección como actualizada y pone al contenedor como actualizado
		/// </summary>
		public override void Soil ()
		{
			// The container is marked too, so a change in the section also marks the pavement that
			// holds it.
			base.Soil ();
			m_container.Soil ();
		}
		#endregion
		
	}
}
