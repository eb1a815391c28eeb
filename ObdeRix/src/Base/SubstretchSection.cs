/*
 * Models the foundation section of a road substretch. It reads its error list and traffic category
 * through the owning Substretch's Stretch, so its container must be a Substretch. RenameLayers
 * assigns each layer a zone according to the platform type, counting up from the last layer.
 * DoUpdate clears this section's errors, checks the design, builds split and merged design layers,
 * then runs a foundation calculation strategy. Soil passes the call on to the substretch and, when
 * present, the stretch's pavement.
 */
namespace ObdeRix.Base
{
	[System.Serializable]
	[WELDAVIK.Runtime.StateManagement.ClassComplex()]
	public class SubstretchSection : Section
	{
		public override ErrorList ErrorList
		{
			get
			{
				// The cast throws if the container is not a Substretch.
				Substretch substretch = (Substretch)Container;
				return substretch.Stretch.Project.ErrorList;
			}
		}
		public override TrafficCategory TrafficCategory
		{
			get
			{
				Substretch substretch = (Substretch)Container;
				return substretch.Stretch.Traffic.TrafficCategory;
			}
		}
		public override string Name
		{
			get { return "Cimiento de Firme"; }
		}
		protected override LayerZone DefaultZone
		{
			get { return LayerZone.Base; }
		}
		public SubstretchSection(ProjectElementBase container)
			: base(container)
		{
			// New sections start with the Disassemble platform.
			m_Platform = PlatformType.Disassemble;
		}
		public SubstretchSection(SubstretchSection source)
			: base(source)
		{ }
		public SubstretchSection(ProjectElementBase container, SubstretchSection source)
			: base(container, source)
		{ }
		public override void InsertLayer(int index, int idmaterial, double thickness, double cbr)
		{
			base.InsertLayer(index, idmaterial, thickness, cbr);
		}
		public override void Soil()
		{
			base.Soil();

			Substretch substretch = (Substretch)m_container;
			substretch.Soil();
			// Stretch and Pavement may be null, so the pavement is only reached when both exist.
			if (substretch.Stretch != null && substretch.Stretch.Pavement != null)
				substretch.Stretch.Pavement.Soil();
		}
		public override bool Equals(object obj)
		{
		    if (obj == null)
		        return false;

		    if (!(obj is SubstretchSection))
		        return false;

		    if ((obj as SubstretchSection).Platform != Platform)
		        return false;

		    return base.Equals(obj);
		}

		public override int GetHashCode()
		{
		    return base.GetHashCode();
		}
		protected override ProjectElementBase Cloneme()
		{
			return new SubstretchSection(this);
		}
		protected override void DoUpdate()
		{
			base.DoUpdate();

			// Errors left from the previous update are cleared before the checks below add new
			// ones.
			this.ErrorList.ClearElements(this);

			// An existing pavement counts as valid with no design check, design layers or
			// calculation.
			if (m_Platform == PlatformType.ExistingPavement)
			{
				m_bDesignValid = m_bCalcValid = true;
				return;
			}

			m_bDesignValid = Design.DesignChecker.Instance.CheckFoundationSection(this);

			GenerateDesignLayers();

			// Each update builds a new strategy from the current design layers.
			CalcStrategy = new Calc.CalcStrategyFoundation(this);
			CalcStrategy.Calculate();

		}
		protected override void GenerateDesignLayers()
		{
			base.GenerateDesignLayers();

			//Divide las capas de núcleo y mejora: una si es de menos de 40cm, dos si es de menos de 50cm y en capas de unos 25cm en otro caso
			foreach (Layer layer in m_llayers)
			{
				// Only core and ground-enhancement layers on these three platforms are split;
				// every other layer is copied whole.
				if ((layer.LayerZone == LayerZone.EmbankmentCore || layer.LayerZone == LayerZone.GroundEnhacement) &&
					(m_Platform == PlatformType.EmbankmentLess2m || m_Platform == PlatformType.EmbankmentLess2mWhithGroundEnhacement ||
						m_Platform == PlatformType.DisassembleWhithGroundEnhacement))
				{
					int sublayers;
					// For example, 35 gives 1 sublayer, 45 gives 2 of 22.5, and 80 gives
					// Round(3.2) = 3 of about 26.67. Math.Round rounds halves to even, so 62.5
					// gives 2.
					if (layer.Thick < 40)
						sublayers = 1;
					else if (layer.Thick < 50)
						sublayers = 2;
					else sublayers = (int)System.Math.Round(layer.Thick / 25);

					double thick = layer.Thick / sublayers;
					for (int i = 0; i < sublayers; i++)
					{
						Layer newlayer = layer.CloneMe();
						newlayer.Thick = thick;
						m_lDesignLayers.Add(newlayer);
					}
				}
				else
					m_lDesignLayers.Add(layer.CloneMe());
			}

			//Funde las capas si son sucesivamente iguales
			{
				// The loop runs from high index to low, so RemoveAt never shifts a layer not yet
				// visited. A layer at index i is merged into the one at i - 1. The last layer is
				// never merged into its neighbour, and index 0 only receives merges.
				for (int i = m_lDesignLayers.Count - 2; i > 0; i--)
				{
					Layer layer = m_lDesignLayers[i], lower_layer = m_lDesignLayers[i - 1];
					if (layer.HasThickness &&
						layer.IDMaterial == lower_layer.IDMaterial &&
						layer.Material.YoungModule == lower_layer.Material.YoungModule &&
						layer.Material.PoissonModule == lower_layer.Material.PoissonModule &&
						layer.CBR == lower_layer.CBR &&
						layer.Zone == lower_layer.Zone)
					{
						// Only core and enhancement layers merge; identical adjacent layers in
						// other zones stay separate.
						if (layer.Zone == LayerZone.EmbankmentCore || layer.Zone == LayerZone.GroundEnhacement)
						{
							lower_layer.Thick += layer.Thick;
							m_lDesignLayers.RemoveAt(i);
						}
					}
				}
			}
		}
		protected override void RenameLayers()
		{
			// Zones are counted from the last index, which is the bottom layer. An empty list
			// gives -1, so no layer is touched.
			int llast = m_llayers.Count - 1;
			for (int i = 0; i <= llast; i++)
			{
				switch (Platform)
				{
					case PlatformType.Disassemble:
						if (i == llast)
							m_llayers[i].LayerZone = LayerZone.Ground;
						else
							m_llayers[i].LayerZone = LayerZone.Base;
						break;
					case PlatformType.DisassembleWhithGroundEnhacement:
						if (i == llast)
							m_llayers[i].LayerZone = LayerZone.Ground;
						else if (i == llast - 1)
							m_llayers[i].LayerZone = LayerZone.GroundEnhacement;
						else
							m_llayers[i].LayerZone = LayerZone.Base;
						break;
					case PlatformType.EmbankmentLess2mWhithGroundEnhacement:
						if (i == llast)
							m_llayers[i].LayerZone = LayerZone.Ground;
						else if (i == llast - 1)
							m_llayers[i].LayerZone = LayerZone.GroundEnhacement;
						else if (i == llast - 2)
							m_llayers[i].LayerZone = LayerZone.EmbankmentCore;
						else
							m_llayers[i].LayerZone = LayerZone.Base;
						break;
					case PlatformType.EmbankmentLess2m:
						if (i == llast)
							m_llayers[i].LayerZone = LayerZone.Ground;
						else if (i == llast - 1)
							m_llayers[i].LayerZone = LayerZone.EmbankmentCore;
						else
							m_llayers[i].LayerZone = LayerZone.Base;
						break;
					case PlatformType.EmbankmentMore2m:
						if (i == llast)
							m_llayers[i].LayerZone = LayerZone.EmbankmentCore;
						else
							m_llayers[i].LayerZone = LayerZone.Base;
						break;
					// Other platforms, such as ExistingPavement, keep their current zones.
					default:
						break;
				}
			}
			// The base runs after the zones are set, so it sees the new zones.
			base.RenameLayers();
		}
	}
}
