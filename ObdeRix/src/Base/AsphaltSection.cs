using System;

using ObdeRix.Design;
using ObdeRix.Calc;

namespace ObdeRix.Base
{
	/// <summary>
	/// asphalt pavement specialized of the section
	/// </summary>
	[Serializable()]
    [WELDAVIK.Runtime.StateManagement.ClassComplex()]
    public class AsphaltSection : Section
	{
		#region class properties

		/// <summary>
		/// returns the ErrorList instance
		/// </summary>
		public override ErrorList ErrorList
		{
			// Assumes the container is a Pavement; any other container throws on the cast.
			get { return ((Pavement)Container).Stretch.Project.ErrorList; }
		}

		/// <summary>
		/// returns the TrafficCategory instance
		/// </summary>
		public override TrafficCategory TrafficCategory
		{
			get { return ((Pavement)Container).Stretch.Traffic.TrafficCategory; }
		}

		/// <summary>
		/// locates defaultzone
		/// </summary>
		protected override LayerZone DefaultZone
		{
			get { return LayerZone.Pavement; }
		}

		#endregion

		#region constructors

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="container">ContainerBase instance</param>
 		public AsphaltSection(ProjectElementBase container)
            : base(container)
		{
			m_Platform = PlatformType.Pavement;
		}

		/// <summary>
		/// copy-constructor
		/// </summary>
		/// <param name="source">source AsphaltSection instance</param>
		public AsphaltSection(AsphaltSection source)
			: base(source)
		{
		}

		/// <summary>
		/// copy-constructor
		/// </summary>
		/// <param name="container">new container instance</param>
		/// <param name="source">source AsphaltSection instance</param>
		public AsphaltSection(ProjectElementBase container, AsphaltSection source)
			: base(container, source)
		{
		}

		#endregion

		#region methods 

		/// <summary>
		/// soils the Section instance
		/// </summary>
		public override void Soil()
		{
			base.Soil();

			// The container is marked dirty as well, so a layer change also updates the pavement.
			m_container.Soil();
		}

		#endregion

		#region overridden system methods

		/// <summary>
		/// determines whether the specified object is equal to the current object
		/// </summary>
		/// <param name="obj">object to compare with</param>
		/// <returns>result of comparison</returns>
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			else if (!(obj is AsphaltSection))
				return false;

			return base.Equals(obj);
		}

		/// <summary>
		/// serves as a hash function for a particular type, suitable
		/// for use in hashing algorithms and data structures like a hash table  
		/// </summary>
		/// <returns>hash code for the current object</returns>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		#endregion

		#region overridden ProjectElementBase methods

		/// <summary>
		/// duplicates the current instance
		/// </summary>
		/// <returns>a new instance that is a copy of the current instance</returns>
        protected override ProjectElementBase Cloneme()
		{
			return new AsphaltSection(this);
		}

		#endregion

		#region overridden Section methods

		/// <summary>
		/// renames layers to match pavement surface layer structure
		/// </summary>
		protected override void RenameLayers()
		{
			// During a bulk update the zones are left as they are, but the base renaming still
			// runs.
			if (!m_bBulkUpdate)
			{
                // Assumes at least one layer. The last layer becomes the base and all layers above
                // it pavement; with four layers, indices 0 to 2 get Pavement and 3 gets
                // PavementBase.
                int idx = m_llayers.Count - 1;
				for(int i=0; i< idx; i++)
				{
					m_llayers[i].LayerZone = LayerZone.Pavement;
				}

				m_llayers[idx].LayerZone = LayerZone.PavementBase;
			}
			base.RenameLayers ();
		}

		/// <summary>
		/// executes object updating
		/// </summary>
		protected override void DoUpdate()
		{
			base.DoUpdate ();

            // Old errors for this container are cleared first so the check below reports only
            // current problems.
            this.ErrorList.ClearElements(Container);

			m_bDesignValid = DesignChecker.Instance.CheckPavementSection(this);

			// Design layers must exist before the calculation strategy is built from this section.
			GenerateDesignLayers ();

			CalcStrategy = new CalcStrategyPavement (this);
			CalcStrategy.Calculate ();
		}

		/// <summary>
		/// generates design layers' list used in calculation
		/// </summary>
		protected override void GenerateDesignLayers()
		{
			// Every layer goes into the calculation; none are merged or filtered.
			m_lDesignLayers = m_llayers;
		}

		#endregion
	}
}
