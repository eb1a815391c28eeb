/*
 * Represents an ordered list of material layers on a platform, owned by a container element whose
 * modified state it keeps in step. Every add, insert or remove re-runs RenameLayers and then Soil,
 * which marks both this section and its container. Copies rebuild the layers through AddLayer
 * between BeginUpdate and EndUpdate, so every layer points at the new section. Calculation results
 * come from an attached CalcStrategy: HasCalcData checks for elastic models, and CalcData turns
 * each model's per-layer strains and stresses into DSCalcModel rows. SetCalcValid records the
 * calculation verdict and its message.
 */
using System;
using ObdeRix;
using ObdeRix.Calc;
using ObdeRix.Base;
using WELDAVIK.Runtime.StateManagement;

namespace ObdeRix.Base
{
    /// <summary>
    /// Representa a una "sección" una colección de capas de una misma plataforma
    /// </summary>
    [Serializable]
    [ClassComplex()]
    public abstract class Section : ProjectElementBase
    {
        /// <summary>
        /// Set only through SetCalcValid, together with the calc validity flag.
        /// </summary>
        MessageResult m_messageResult;
        /// <summary>
        /// Filled by GenerateDesignLayers; constructors and copies leave it untouched.
        /// </summary>
        protected LayerList m_lDesignLayers;
        protected ProjectElementBase m_container;
        /// <summary>
        /// IsElementValid needs both this flag and m_bDesignValid. Here the flags change only in
        /// the constructors and, for the calc flag, in SetCalcValid.
        /// </summary>
        protected bool m_bCalcValid;
        protected bool m_bDesignValid;
        protected LayerList m_llayers;
        
        /// <summary>
        /// Not copied by the copy constructors, so a copied section has no calculation data until a
        /// strategy is assigned.
        /// </summary>
        CalcStrategy m_calcStrategy;
        
        /// <summary>
        /// Listado de errores actuales
        /// </summary>
        public abstract ErrorList ErrorList { get;  }
        public abstract TrafficCategory TrafficCategory { get; }
        protected abstract LayerZone DefaultZone { get; }
        /// <summary>
        /// Capas de materiales de la sección
        /// </summary>
        [PropertyState("CreateLayer", "AddLayer", "RemoveLastLayer")]
        public LayerList Layers
        {
            get { return m_llayers; }
        }

        protected PlatformType m_Platform;
        /// <summary>
        /// Plataforma a la que pertenece la sección
        /// </summary>
        [PropertyState()]
        public PlatformType Platform
        {
            get { return m_Platform; }
            set
            {
                // Only a real change triggers work. While m_bBulkUpdate is set, the rename and
                // Soil steps are skipped.
                if (m_Platform != value)
                {
                    m_Platform = value;
                    if (!m_bBulkUpdate)
                    {
                        RenameLayers();
                        Soil();
                    }
                }
            }

        }
        /// <summary>
        /// Capas de la sección que se presentan en diseño
        /// </summary>
        public LayerList DesignLayers
        {
            get { return m_lDesignLayers; }
        }

        /// <summary>
        /// Contenedor de la sección
        /// </summary>
        public ProjectElementBase Container
        {
            get { return m_container; }
        }

        public override string Path
        {
            get
            {
                return Container.Path + " · " + Name;
            }
        }

        public override string Name
        {
            get { return Resources.sName_Section; }
        }

        /// <summary>
        /// Indica si la sección es válida para Diseño
        /// </summary>
        public bool DesignValid
        {
            get { return m_bDesignValid; }
        }
        /// <summary>
        /// Indica si la sección es válida para Cálculo
        /// </summary>
        public bool CalcValid
        {
            get { return m_bCalcValid; }
        }

        public MessageResult MessageResult
        {
            get { return m_messageResult; }
        }

        /// <summary>
        /// La estrategía de cálculo para analizar esta sección
        /// </summary>
        public CalcStrategy CalcStrategy
        {
            get { return m_calcStrategy; }
            set { m_calcStrategy = value; }
        }

        /// <summary>
        /// Se crea una sección vacía
        /// </summary>
        /// <param name="container"></param>
        public Section(ProjectElementBase container)
        {
            // An empty section starts invalid for both design and calculation.
            m_llayers = new LayerList();
            m_container = container;
            m_bDesignValid = false;
            m_bCalcValid = false;
        }

        /// <summary>
        /// Se crea copiando otra sección
        /// </summary>
        /// <param name="source"></param>
        public Section(Section source)
        {
            // The container is assigned before copying because AddLayer calls Soil, which reaches
            // m_container.
            m_container = source.m_container;
            CopyFromSection(source);
        }

        /// <summary>
        /// Se crea copiando otra sección en un contenedor distinto al de la propia sección
        /// </summary>
        /// <param name="container"></param>
        /// <param name="source"></param>
        public Section(ProjectElementBase container, Section source)
        {
            // Same as the copy constructor, but the copied layers end up under a different
            // container; the container is again set before the copy.
            m_container = container;
            CopyFromSection(source);
        }

        /// <summary>
        /// Copia los datos de otra sección en esta sección
        /// </summary>
        private void CopyFromSection(Section source)
        {
            // The copy runs between BeginUpdate and EndUpdate, and while m_bBulkUpdate is set
            // RenameLayers skips material checks. The validity flags are taken from the source
            // rather than recomputed.
            BeginUpdate();
            m_bCalcValid = source.m_bCalcValid;
            m_bDesignValid = source.m_bDesignValid;
            m_Platform = source.Platform;
            // Sized to the source count, then filled layer by layer.
            m_llayers = new LayerList(source.m_llayers.Count);
            // Each layer is recreated from its material ID, thickness, CBR and zone, so the new
            // Layer points at this section instead of the source's.
            foreach (Layer l in source.m_llayers)
                AddLayer(l.IDMaterial, l.Thick, l.CBR, l.Zone);
            EndUpdate();
        }

        /// <summary>
        /// Compara la sección con otro objeto
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // Any Section-derived type passes, so sections of different subclasses compare equal
            // when platform and layers match.
            if (!obj.GetType().IsSubclassOf(typeof(Section)) && !obj.GetType().Equals(typeof(Section)))
                return false;
            Section other = obj as Section;
            if (this.m_Platform != other.m_Platform)
                return false;
            // Layers are compared position by position, so the same layers in a different order
            // compare unequal.
            if (this.m_llayers.Count != other.m_llayers.Count)
                return false;
            for (int i = 0; i < this.m_llayers.Count; i++)
                if (!this.m_llayers[i].Equals(other.m_llayers[i]))
                    return false;
            return true;
        }

        /// <summary>
        /// Obtiene el código hash de la sección
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // XOR of the layer hashes ignores order, and two identical layers cancel each other
            // out. Equal sections still hash alike because they hold equal layers.
            int hash = m_Platform.GetHashCode();
            foreach (Layer l in m_llayers)
                hash ^= l.GetHashCode();
            return hash;
        }

        /// <summary>
        /// Crea una capa vacía. No inicializa el espesor, ni el material
        /// </summary>
        public Layer CreateLayer()
        {
            // The layer is bound to this section but not added to it. AddLayer(Layer) later
            // accepts it because its Section is this one.
            return new Layer(this);
        }

        /// <summary>
        /// Añade una nueva capa a la sección con material y espesor dado
        /// </summary>
        /// <param name="material"></param>
        /// <param name="thickness"></param>
        public virtual void AddLayer(int idmaterial, double thickness, double cbr)
        {
            // Uses the subclass's DefaultZone. The zone-taking overload lets copies keep each
            // layer's own zone.
            m_llayers.Add(new Layer(this, idmaterial, thickness, cbr, DefaultZone));
            RenameLayers();
            Soil();
        }

        public virtual void AddLayer(int idmaterial, double thickness, double cbr, LayerZone layerzone)
        {
            m_llayers.Add(new Layer(this, idmaterial, thickness, cbr, layerzone));
            RenameLayers();
            Soil();
        }

        /// <summary>
        /// Añade una nueva capa cargada de un archivo a la sección
        /// </summary>
        /// <param name="layer"></param>
        public virtual void AddLayer(Layer layer)
        {
            // Rejects layers created for another section, so every layer in the list points back
            // to this one.
            if (layer.Section != this)
                throw new Exception("La capa que se desea añadir no pertenece a esta sección");
            m_llayers.Add(layer);
            RenameLayers();
            Soil();
        }

        /// <summary>
        /// Elimina la capa que ocupa la posición indicada
        /// </summary>
        /// <param name="position"></param>
        public virtual void RemoveLayerAt(int position)
        {
            // Out-of-range positions throw here, whereas RemoveLastLayer on an empty list simply
            // returns.
            if (position < 0 || position >= m_llayers.Count)
                throw new Exception("Índice de capa a eliminar fuera de rango");
            m_llayers.RemoveAt(position);
            RenameLayers();
            Soil();
        }

        public void RemoveLastLayer()
        {
            if (m_llayers.Count <= 0)
                return;
            m_llayers.RemoveAt(m_llayers.Count - 1);
            RenameLayers();
            Soil();
        }

        public virtual void InsertLayer(int index, int idmaterial, double thickness, double cbr)
        {            
            // The inserted layer gets DefaultZone. Renaming and Soil follow, as they do in
            // AddLayer.
            m_llayers.Insert(index, new Layer(this, idmaterial, thickness, cbr, DefaultZone));
            RenameLayers();
            Soil();
        }

        public override void Soil()
        {
            // Marks this section and then its container, so m_container must be set before any
            // layer change.
            base.Soil();
            m_container.Soil();
        }

        public void CheckValidMaterials()
        {
            foreach (Layer l in m_llayers)
                l.CheckValidMaterial();
        }

        protected override bool IsElementValid()
        {
            return (m_bCalcValid && m_bDesignValid);
        }

        /// <summary>
        /// Genera la lista de las cpas que se van a presentar en diseño
        /// </summary>
        protected virtual void GenerateDesignLayers()
        {
            // The base version leaves the design list empty; subclasses fill it.
            m_lDesignLayers = new LayerList();
        }

        /// <summary>
        /// Renombra las zonas de las capas de la sección
        /// </summary>
        protected virtual void RenameLayers()
        {
            // The base version only re-checks each layer's material, and skips even that while
            // m_bBulkUpdate is set.
            if (!m_bBulkUpdate)
                CheckValidMaterials();
        }

        /// <summary>
        /// Indica si la sección contiene datos de cálculo válidos o no
        /// </summary>
        public override bool HasCalcData
        {
            // True only when a strategy exists and holds at least one elastic model.
            get { return m_calcStrategy != null && m_calcStrategy.ElasticModels != null && m_calcStrategy.ElasticModels.Length > 0; }
        }

        /// <summary>
        /// Genera un datasource de resultados de cálculo
        /// </summary>
        public override DSCalcModel CalcData
        {
            get {
                // Stays null when there is no calculation data, so callers get null rather than an
                // empty dataset.
                DSCalcModel dsCalc = null;
                if (HasCalcData)
                {
                    dsCalc = new DSCalcModel();
                    int layerpos;
                    double currentHeight;
                    foreach (DaldeVex.Bousquinet model in m_calcStrategy.ElasticModels)
                    {
                        // Layer position and accumulated depth restart for each elastic model.
                        layerpos = 0;
                        currentHeight = 0;
                        foreach (DaldeVex.CalcLayer calclayer in model.Layers)
                        {
                            // Every layer but the last yields two rows, top (j 0) then bottom (j
                            // 1); the last layer yields only its top row, with infinite thickness.
                            // For layers of 10 and 20 over a last layer, the rows get depths 0,
                            // 10, 10, 30 and 30.
                            for (int i = layerpos < model.Layers.Length - 1 ? 2 : 1, j = 0; j < i; j++)
                            {

                                // Single loading fills DTStressSimple. Any other loading type
                                // fills DTStressDouble, with three variants per quantity.
                                if (model.ECargas == DaldeVex.LoadingType.Single)
                                {
                                    DSCalcModel.DTStressSimpleRow sr = dsCalc.DTStressSimple.NewRow() as DSCalcModel.DTStressSimpleRow;
                                    // Young modulus and stresses are divided by 10 as they go into
                                    // the row; strains are copied unscaled.
                                    sr.Young = calclayer.ElastModule / 10;
                                    sr.Poisson = calclayer.PoissonModule;
                                    sr.ModelName = model.Name;
                                    sr.Layer = layerpos;
                                    sr.Side = j == 0 ? Resources.sCalc_TopSideLayer : Resources.sCalc_BottomSideLayer;
                                    sr.Thick = i == 2 ? calclayer.Thick : double.PositiveInfinity;
                                    // Depth grows by the layer's thickness only on the bottom row,
                                    // so a top row carries the depth of the layer's upper face.
                                    if (j == 1)
                                        currentHeight += calclayer.Thick;
                                    sr.Depth = currentHeight;
                                    // Strains are read from first index 0, face j, at this layer's
                                    // position.
                                    sr.VerticalStrain = model.Defz[0, j, layerpos];
                                    sr.TangentialStrain = model.Deft[0, j, layerpos];
                                    sr.VerticalStress = model.Tensores[layerpos].Tension_SigmaZ[0, j] / 10;
                                    sr.TangentialStress = model.Tensores[layerpos].Tension_SigmaR[0, j] / 10;
                                    dsCalc.DTStressSimple.Rows.Add(sr);
                                }
                                else
                                {
                                    DSCalcModel.DTStressDoubleRow sr = dsCalc.DTStressDouble.NewRow() as DSCalcModel.DTStressDoubleRow;
                                    sr.Young = calclayer.ElastModule / 10;
                                    sr.Poisson = calclayer.PoissonModule;
                                    sr.ModelName = model.Name;
                                    sr.Layer = layerpos;
                                    sr.Side = j == 0 ? Resources.sCalc_TopSideLayer : Resources.sCalc_BottomSideLayer;
                                    sr.Thick = i == 2 ? calclayer.Thick : double.PositiveInfinity;
                                    if (j == 1)
                                        currentHeight += calclayer.Thick;
                                    sr.Depth = currentHeight;
                                    sr.VerticalStrain1 = model.Defz[0, j, layerpos];
                                    // Variant 2 adds row 2 to row 0, and variant 3 doubles row 1;
                                    // strains and stresses follow the same pattern.
                                    sr.VerticalStrain2 = model.Defz[0, j, layerpos] + model.Defz[2, j, layerpos];
                                    sr.VerticalStrain3 = model.Defz[1, j, layerpos] * 2;
                                    sr.TangentialStrain1 = model.Deft[0, j, layerpos];
                                    sr.TangentialStrain2 = model.Deft[0, j, layerpos] + model.Deft[2, j, layerpos];
                                    sr.TangentialStrain3 = model.Deft[1, j, layerpos] * 2;
                                    sr.VerticalStress1 = model.Tensores[layerpos].Tension_SigmaZ[0, j] / 10;
                                    sr.VerticalStress2 = (model.Tensores[layerpos].Tension_SigmaZ[0, j] + model.Tensores[layerpos].Tension_SigmaZ[2, j]) / 10;
                                    sr.VerticalStress3 = model.Tensores[layerpos].Tension_SigmaZ[1, j] * 2 / 10;
                                    sr.TangentialStress1 = model.Tensores[layerpos].Tension_SigmaT[0, j] / 10;
                                    sr.TangentialStress2 = (model.Tensores[layerpos].Tension_SigmaT[0, j] + model.Tensores[layerpos].Tension_SigmaT[2, j]) / 10;
                                    sr.TangentialStress3 = model.Tensores[layerpos].Tension_SigmaT[1, j] * 2 / 10;
                                    dsCalc.DTStressDouble.Rows.Add( sr );
                                }
                            }
                            // Advances once per calculation layer, keeping layerpos equal to the
                            // index used in Defz, Deft and Tensores.
                            layerpos++;
                        }
                    }
                }
                return dsCalc;
            }
        }

        protected override void DoUpdate()
        {
            // An update re-runs RenameLayers, which checks materials again unless a bulk update is
            // running.
            RenameLayers();
        }

        internal void SetCalcValid(bool valid, MessageResult message)
        {
            // Besides copying, this is the only place shown that changes the calc flag. It also
            // stores the message that MessageResult returns.
            m_bCalcValid = valid;
            m_messageResult = message;
        }

        public override void EndUpdate()
        {
            base.EndUpdate();
        }


    }
}
