/*
 * Holds one layer of a section: a material loaded by ID from the materials factory, a thickness, a
 * CBR value and a zone. Changing the material clamps thickness and CBR to the new limits. Every
 * effective change calls Soil on the parent section, so the parent must be set before any material
 * is assigned. Neighbours come from the assigned LayerList, and thickness rules depend on the
 * parent's platform when it is a SubstretchSection.
 */
using System;

namespace ObdeRix.Base
{
    [Serializable, WELDAVIK.Runtime.StateManagement.ClassComplex()]
    public class Layer
    {
        /// <summary>
        /// Owning section; each effective change to material, thickness or CBR calls its Soil.
        /// </summary>
        private Section m_sectionParent;
        private Material m_material;
        private double m_dblThick, m_dblCBR;
        private LayerZone m_lzZone;
        /// <summary>
        /// Used for the neighbour lookups behind IsFirst, IsLast and Description; set through the
        /// LayerList property or copied by the copy constructor.
        /// </summary>
        private LayerList m_layerList;
        private int m_iCalcLayerPosition;

    #region Constructores
        
        public Layer(Section parent) 
        {
            m_sectionParent = parent;
            m_dblThick = 0;
            m_dblCBR = 0;
            m_lzZone = LayerZone.Base;
            // The parent is already set, as this setter reads Section for MaxThickness and calls
            // its Soil. Because m_material is still null, material 0 is loaded and the zero
            // thickness is raised to its minimum if it has thickness.
            IDMaterial = 0;
        }

        public Layer(Section parent, int idmaterial, double thick, double cbr, LayerZone zone)
        {
            m_sectionParent = parent;
            m_dblThick = thick;
            m_dblCBR = cbr;
            m_lzZone = zone;
            IDMaterial = idmaterial;
        }
        
        public Layer(Layer item)
        {
            m_dblCBR = item.m_dblCBR;
            m_dblThick = item.m_dblThick;
            m_iCalcLayerPosition = item.m_iCalcLayerPosition;
            // The copy shares the original's layer list and parent section. The material is
            // fetched again by ID, which reapplies the thickness and CBR clamping.
            m_layerList = item.m_layerList;
            m_lzZone = item.m_lzZone;
            m_sectionParent = item.m_sectionParent;
            IDMaterial = item.Material.ID;
        }
        
    #endregion

    #region Propiedades

        [WELDAVIK.Runtime.StateManagement.PropertyState()]
        public int IDMaterial {
            get { return m_material.ID; }
            set { 
                // The null test handles the first assignment from a constructor; assigning the
                // current ID does nothing and does not call Soil.
                if (m_material == null || m_material.ID != value )
                {
                    m_material = MaterialsFactory.Instance.GetMaterial(value);
                    // Thickness is zeroed for a material without thickness, otherwise clamped
                    // between MinThickness and MaxThickness; e.g. 40 with a maximum of 30 becomes
                    // 30. CBR gets the same treatment against the material's limits.
                    if (!m_material.HasThickness)
                    {
                        m_dblThick = 0;
                    }
                    else if (m_dblThick > MaxThickness)
                    {
                        m_dblThick = MaxThickness;
                    }
                    else if (m_dblThick < MinThickness)
                    {
                        m_dblThick = MinThickness;
                    }

                    if (!m_material.HasCBR)
                    {
                        m_dblCBR = 0;
                    }
                    else if (m_dblCBR > m_material.MaxCBR())
                    {
                        m_dblCBR = m_material.MaxCBR();
                    }
                    else if (m_dblCBR < m_material.MinCBR())
                    {
                        m_dblCBR = m_material.MinCBR();
                    }

                    // Gives the newly loaded material a reference back to this layer.
                    m_material.Layer = this;
                    m_sectionParent.Soil();
                } 
            }
        }

        [WELDAVIK.Runtime.StateManagement.PropertyState()]
        public double Thick {
            get { return m_dblThick; }
            set {
                // Unlike IDMaterial, this setter applies no clamping.
                if (m_dblThick != value)
                {
                    m_dblThick = value;
                    m_sectionParent.Soil();
                }
            }
        }

        [WELDAVIK.Runtime.StateManagement.PropertyState()]
        public double CBR {
            get { return m_dblCBR; }
            set {
                if (m_dblCBR!=value)
                {
                    m_dblCBR = value;
                    m_sectionParent.Soil();
                }
            }
        }

        [WELDAVIK.Runtime.StateManagement.PropertyState()]
        public LayerZone Zone {
            get { return m_lzZone; }
            set { m_lzZone = value;}
        }

        public Section Section {
            get { return m_sectionParent; }
        }

        public string Description {
            get {
                // Only the short name is shown for zero thickness, or for the last layer outside
                // the Base zone. Otherwise thickness 25 appears as the short name followed by "
                // (e=25 cm)".
                if (m_dblThick.Equals(0) || (IsLast && m_lzZone != LayerZone.Base))
                {
                    return m_material.ShortName;
                }
                return string.Format("{0} (e={1:g} cm)", m_material.ShortName, m_dblThick);
            }
        }

        public Material Material {
            get { return m_material; }
        }

        public bool IsLast {
            get { return NextLayer == null; }
        }

        public Layer NextLayer {
            get { return m_layerList.NextResistantLayer(this); }
        }

        public bool IsFirst {
            get { return PreviousLayer == null; }
        }

        public Layer PreviousLayer {
            get { return m_layerList.PreviousResistantLayer(this); }
        }

        public int CalcLayerPosition {
            get { return m_iCalcLayerPosition; }
            set { m_iCalcLayerPosition = value; }
        }

        internal LayerZone LayerZone {
            get { return m_lzZone; }
            set { m_lzZone = value; }
        }

        internal LayerList LayerList {
            get { return m_layerList; }
            set { m_layerList = value; }
        }

        public virtual double MaxThickness { get {
            if (Section is SubstretchSection)
            {
                SubstretchSection section = (SubstretchSection)Section;
                // && binds tighter than ||. So 200 applies to either EmbankmentLess2m platform
                // with an EmbankmentCore or GroundEnhacement zone, or to
                // DisassembleWhithGroundEnhacement with GroundEnhacement.
                if ((section.Platform == PlatformType.EmbankmentLess2m || section.Platform == PlatformType.EmbankmentLess2mWhithGroundEnhacement) && (LayerZone == LayerZone.EmbankmentCore || LayerZone == LayerZone.GroundEnhacement) ||
                    section.Platform == PlatformType.DisassembleWhithGroundEnhacement && LayerZone == LayerZone.GroundEnhacement)
                {
                    return 200;
                }
            }
            return m_material.MaxThickness();
        } }

        public virtual double MinThickness {
            get { return m_material.MinThickness(); }
                 
        }

        public virtual bool HasThickness
        {
            get
            {
                if (Section is SubstretchSection)
                {
                    SubstretchSection section = (SubstretchSection)Section;
                    // In a substretch section, a Ground layer, or an EmbankmentCore layer on an
                    // EmbankmentMore2m platform, reports no thickness whatever its material says.
                    if ((section.Platform == PlatformType.EmbankmentMore2m && LayerZone == LayerZone.EmbankmentCore) ||
                        LayerZone == LayerZone.Ground)
                    {
                    return false;
                }
                }
                return m_material.HasThickness;
            }
        }
    #endregion Propiedades

    #region Métodos Públicos

        public Layer CloneMe()
        {
            return new Layer(this);
        }

        public override bool Equals(object obj)
        {
            // Equality is by reference, while GetHashCode combines the layer's values.
            return obj == this;
        }

        public override int GetHashCode()
        {
            return IDMaterial ^ m_dblThick.GetHashCode() ^ m_dblCBR.GetHashCode() ^ m_lzZone.GetHashCode();
        }
    #endregion Métodos Públicos

    #region Métodos internos
        internal void CheckValidMaterial()
        {
            // Without loaded settings there are no zone defaults, so the check is skipped.
            if (JalsafenSettings.Instance == null)
            {
                return;
            }

            // An ID of -1, a zone mismatch or a traffic mismatch replaces the material with the
            // zone's default from settings; zones not listed below keep their material.
            if ( m_material.ID == -1 || 
                !m_material.ValidInZone(m_lzZone) || 
                !m_material.ValidForTraffic(m_sectionParent.TrafficCategory))
            {
                switch (m_lzZone)
                {
                    case LayerZone.EmbankmentCore: IDMaterial = JalsafenSettings.Instance.EmbankmentCoreMaterial; break;
                    case LayerZone.GroundEnhacement: IDMaterial = JalsafenSettings.Instance.GroundEnhacementMaterial; break;
                    case LayerZone.Base: IDMaterial = JalsafenSettings.Instance.BaseMaterial; break;
                    case LayerZone.Ground: IDMaterial = JalsafenSettings.Instance.GroundMaterial; break;
                    case LayerZone.Pavement: IDMaterial = JalsafenSettings.Instance.PavementMaterial; break;
                    case LayerZone.PavementBase: IDMaterial = JalsafenSettings.Instance.PavementBaseMaterial; break;
                }
            }
        }
        #endregion
    }
}
