/*
 * Holds process-wide default layer settings, which are material IDs, thicknesses and CBR values
 * per zone. It also keeps reference models built from them: a project, a stretch and a substretch
 * for asphalt, and another such set for concrete. The single instance is created on first access
 * of Instance, which builds the models at once from the fields' default values. While auto-update
 * is on, any setter that changes a value rebuilds all the models through CreateModels. BeginUpdate
 * and EndUpdate switch that off and on, and SetDefaultLayers wraps its batch of assignments in
 * them.
 */
namespace ObdeRix
{
    using System;
    using System.Text;
    using ObdeRix.Base;
    public sealed class JalsafenSettings
    {
        /// <summary>
        /// The lazily created singleton, assigned while holding the lock on the JalsafenSettings
        /// type object.
        /// </summary>
        private static JalsafenSettings instance = null;
        /// <summary>
        /// Set only once the models exist. Another thread waits on the lock until then, while
        /// CreateModels, reading Instance on the building thread, gets the instance being built.
        /// </summary>
        private static volatile bool modelsCreated = false;
        /// <summary>
        /// Material IDs per zone, at their default until set. ToString resolves most of them
        /// through MaterialsFactory.Instance.GetMaterial(int), and CreateModels hands the ones it
        /// uses to AddLayer or to MaterialPavementID.
        /// </summary>
        private int m_iPavementMaterial;
        private int m_iPavementBaseMaterial;
        private int m_iEmbankmentCoreMaterial;
        private int m_iBaseMaterial;
        private int m_iGroundMaterial;
        private int m_iGroundEnhacementMaterial;
        private int m_iConcretePavementMaterial;
        private int m_iFirstBaseConcretePavementMaterial;
        /// <summary>
        /// Thicknesses per zone, 0.0 until set; CreateModels pairs each one it uses with the
        /// material of the same zone when it adds a layer.
        /// </summary>
        private double m_dblPavementThickness;
        private double m_dblPavementBaseThickness;
        private double m_dblEmbankmentCoreThickness;
        private double m_dblBaseThickness;
        private double m_dblGroundThickness;
        private double m_dblGroundEnhacementThickness;
        private double m_dblConcreteThickness;
        private double m_dblFirstBaseConcretePavementThickness;
        /// <summary>
        /// CBR values per zone, 0.0 until set; CreateModels passes each one it uses as the third
        /// AddLayer argument, after material and thickness.
        /// </summary>
        private double m_dblPavementCBR;
        private double m_dblPavementBaseCBR;
        private double m_dblEmbankmentCoreCBR;
        private double m_dblBaseCBR;
        private double m_dblGroundCBR;
        private double m_dblGroundEnhacementCBR;
        private double m_dblConcreteCBR;
        private double m_dblFirstBaseConcretePavementCBR;
        /// <summary>
        /// Starts false, so the property setters do not rebuild the models until EndUpdate or
        /// SetDefaultLayers has run once.
        /// </summary>
        private bool m_bAutoUpdateModels;
        /// <summary>
        /// The current reference models. Every call to CreateModels replaces all six of them with
        /// new objects.
        /// </summary>
        private Project m_projectModelAsphalt;
        private Project m_projectModelConcrete;
        private Stretch m_stretchModelAsphalt;
        private Stretch m_stretchModelConcrete;
        private Substretch m_substretchModelAsphalt;
        private Substretch m_substretchModelConcrete;

        /// <summary>
        /// Plain flag exposed through RecalculateKP; true until it is set otherwise.
        /// </summary>
        private bool m_bRecalculateKP = true;

        private JalsafenSettings()
        {
        }
        public static JalsafenSettings Instance
        {
            get
            {
                // Once the first build is done the flag is true and the getter returns without
                // taking the lock; before that, callers queue on the lock on the type object.
                if (!modelsCreated)
                {
                    lock (typeof(JalsafenSettings))
                    {
                        // A thread that waited on the lock finds instance already set and goes
                        // straight to the return, so the build here happens once.
                        if (instance == null)
                        {
                            instance = new JalsafenSettings();
                            // Runs before any setter has stored a value, so the first models are
                            // built from the fields' default values.
                            instance.CreateModels();
                            modelsCreated = true;
                        }
                    }
                }
                return instance;
            }
        }
        /// <summary>
        /// Feeds the first layer of the asphalt pavement section in CreateModels.
        /// </summary>
        public int PavementMaterial
        {
            get { return m_iPavementMaterial; }
            set
            {
                // Assigning the current value does nothing. Any real change, while auto-update is
                // on, rebuilds every model and not just the layer concerned.
                if (m_iPavementMaterial != value)
                {
                    m_iPavementMaterial = value;
                    if (m_bAutoUpdateModels) CreateModels();
                }
            }
        }
        /// <summary>
        /// Feeds the second layer of the asphalt pavement section, under the pavement layer.
        /// </summary>
        public int PavementBaseMaterial
        {
            get { return m_iPavementBaseMaterial; }
            set
            {
                if (m_iPavementBaseMaterial != value)
                {
                    m_iPavementBaseMaterial = value;
                    if (m_bAutoUpdateModels) CreateModels();
                }
            }
        }
        /// <summary>
        /// ToString shows this value under the NÚCLEO DE TERRAPLÉN heading.
        /// </summary>
        public int EmbankmentCoreMaterial
        {
            get { return m_iEmbankmentCoreMaterial; }
            set
            {
                if (m_iEmbankmentCoreMaterial != value)
                {
                    m_iEmbankmentCoreMaterial = value;
                    if (m_bAutoUpdateModels) CreateModels();
                }
            }
        }
        /// <summary>
        /// Feeds the first layer of the asphalt substretch section, above the ground layer.
        /// </summary>
        public int BaseMaterial
        {
            get { return m_iBaseMaterial; }
            set
            {
                if (m_iBaseMaterial != value)
                {
                    m_iBaseMaterial = value;
                    if (m_bAutoUpdateModels) CreateModels();
                }
            }
        }
        /// <summary>
        /// The ground material, thickness and CBR make up the lower layer of both the asphalt and
        /// the concrete substretch sections, so one change alters both models.
        /// </summary>
        public int GroundMaterial
        {
            get { return m_iGroundMaterial; }
            set
            {
                if (m_iGroundMaterial != value)
                {
                    m_iGroundMaterial = value;
                    if (m_bAutoUpdateModels) CreateModels();
                }
            }
        }
        /// <summary>
        /// ToString shows this value under the MEJORA DEL TERRENO heading.
        /// </summary>
        public int GroundEnhacementMaterial
        {
            get { return m_iGroundEnhacementMaterial; }
            set
            {
                if (m_iGroundEnhacementMaterial != value)
                {
                    m_iGroundEnhacementMaterial = value;
                    if (m_bAutoUpdateModels) CreateModels();
                }
            }
        }
        /// <summary>
        /// Becomes the MaterialPavementID of the concrete model's pavement.
        /// </summary>
        public int ConcretePavementMaterial
        {
            get { return m_iConcretePavementMaterial; }
            set
            {
                if (m_iConcretePavementMaterial != value)
                {
                    m_iConcretePavementMaterial = value;
                    if (m_bAutoUpdateModels) CreateModels();
                }
            }
        }
        /// <summary>
        /// Feeds the first layer of the concrete substretch section, above the ground layer.
        /// </summary>
        public int FirstBaseConcretePavementMaterial
        {
            get { return m_iFirstBaseConcretePavementMaterial; }
            set
            {
                if (m_iFirstBaseConcretePavementMaterial != value)
                {
                    m_iFirstBaseConcretePavementMaterial = value;
                    if (m_bAutoUpdateModels) CreateModels();
                }
            }
        }
        /// <summary>
        /// Doubles are compared exactly, so a value that differs only by rounding noise still
        /// counts as a change and triggers a rebuild.
        /// </summary>
        public double PavementThickness
        {
            get { return m_dblPavementThickness; }
            set
            {
                if (m_dblPavementThickness != value)
                {
                    m_dblPavementThickness = value;
                    if (m_bAutoUpdateModels) CreateModels();
                }
            }
        }
        public double PavementBaseThickness
        {
            get { return m_dblPavementBaseThickness; }
            set
            {
                if (m_dblPavementBaseThickness != value)
                {
                    m_dblPavementBaseThickness = value;
                    if (m_bAutoUpdateModels) CreateModels();
                }
            }
        }
        public double EmbankmentCoreThickness
        {
            get { return m_dblEmbankmentCoreThickness; }
            set
            {
                if (m_dblEmbankmentCoreThickness != value)
                {
                    m_dblEmbankmentCoreThickness = value;
                    if (m_bAutoUpdateModels) CreateModels();
                }
            }
        }
        public double BaseThickness
        {
            get { return m_dblBaseThickness; }
            set
            {
                if (m_dblBaseThickness != value)
                {
                    m_dblBaseThickness = value;
                    if (m_bAutoUpdateModels) CreateModels();
                }
            }
        }
        /// <summary>
        /// Shared by both substretch models, like GroundMaterial.
        /// </summary>
        public double GroundThickness
        {
            get { return m_dblGroundThickness; }
            set
            {
                if (m_dblGroundThickness != value)
                {
                    m_dblGroundThickness = value;
                    if (m_bAutoUpdateModels) CreateModels();
                }
            }
        }
        public double GroundEnhacementThickness
        {
            get { return m_dblGroundEnhacementThickness; }
            set
            {
                if (m_dblGroundEnhacementThickness != value)
                {
                    m_dblGroundEnhacementThickness = value;
                    if (m_bAutoUpdateModels) CreateModels();
                }
            }
        }
        public double ConcreteThickness
        {
            get { return m_dblConcreteThickness; }
            set
            {
                if (m_dblConcreteThickness != value)
                {
                    m_dblConcreteThickness = value;
                    if (m_bAutoUpdateModels) CreateModels();
                }
            }
        }
        public double FirstBaseConcretePavementThickness
        {
            get { return m_dblFirstBaseConcretePavementThickness; }
            set
            {
                if (m_dblFirstBaseConcretePavementThickness != value)
                {
                    m_dblFirstBaseConcretePavementThickness = value;
                    if (m_bAutoUpdateModels) CreateModels();
                }
            }
        }
        public double GroundEnhacementCBR
        {
            get
            {
                return m_dblGroundEnhacementCBR;
            }
            set
            {
                if (m_dblGroundEnhacementCBR != value)
                {
                    m_dblGroundEnhacementCBR = value;
                }
            }
        }
        /// <summary>
        /// Exact equality also means NaN never equals itself, so assigning NaN stores it and
        /// rebuilds each time, even when the stored value is already NaN.
        /// </summary>
        public double PavementCBR
        {
            get { return m_dblPavementCBR; }
            set
            {
                if (m_dblPavementCBR != value)
                {
                    m_dblPavementCBR = value;
                    if (m_bAutoUpdateModels) CreateModels();
                }
            }
        }
        public double PavementBaseCBR
        {
            get { return m_dblPavementBaseCBR; }
            set
            {
                if (m_dblPavementBaseCBR != value)
                {
                    m_dblPavementBaseCBR = value;
                    if (m_bAutoUpdateModels) CreateModels();
                }
            }
        }
        public double EmbankmentCoreCBR
        {
            get { return m_dblEmbankmentCoreCBR; }
            set
            {
                if (m_dblEmbankmentCoreCBR != value)
                {
                    m_dblEmbankmentCoreCBR = value;
                    if (m_bAutoUpdateModels) CreateModels();
                }
            }
        }
        public double BaseCBR
        {
            get { return m_dblBaseCBR; }
            set
            {
                if (m_dblBaseCBR != value)
                {
                    m_dblBaseCBR = value;
                    if (m_bAutoUpdateModels) CreateModels();
                }
            }
        }
        /// <summary>
        /// Part of the ground layer in both substretch models, so a change here reaches the asphalt
        /// model and the concrete model alike.
        /// </summary>
        public double GroundCBR
        {
            get { return m_dblGroundCBR; }
            set
            {
                if (m_dblGroundCBR != value)
                {
                    m_dblGroundCBR = value;
                    if (m_bAutoUpdateModels) CreateModels();
                }
            }
        }
        public double ConcreteCBR
        {
            get { return m_dblConcreteCBR; }
            set
            {
                if (m_dblConcreteCBR != value)
                {
                    m_dblConcreteCBR = value;
                    if (m_bAutoUpdateModels) CreateModels();
                }
            }
        }
        /// <summary>
        /// Third argument of the first concrete substretch layer, next to
        /// FirstBaseConcretePavementMaterial and FirstBaseConcretePavementThickness.
        /// </summary>
        public double FirstBaseConcretePavementCBR
        {
            get { return m_dblFirstBaseConcretePavementCBR; }
            set
            {
                if (m_dblFirstBaseConcretePavementCBR != value)
                {
                    m_dblFirstBaseConcretePavementCBR = value;
                    if (m_bAutoUpdateModels) CreateModels();
                }
            }
        }
        /// <summary>
        /// Only a getter and a setter with no rebuild, because CreateModels does not read this
        /// flag.
        /// </summary>
        public bool RecalculateKP
        {
            get { return m_bRecalculateKP; }
            set { m_bRecalculateKP = value; }
        }
        #region ReferenceModels
        /// <summary>
        /// Returns the stored model object itself, so every caller shares it until the next
        /// CreateModels replaces the field.
        /// </summary>
        public ProjectElementBase GetModel(Type type, PavementType pavementType)
        {
            // A Substretch request returns the concrete model for Concrete and the asphalt model otherwise.
            if (type.Equals(typeof(Substretch))) return pavementType == PavementType.Concrete ? m_substretchModelConcrete : m_substretchModelAsphalt;
            if (type.Equals(typeof(Stretch)))
            {
                switch (pavementType)
                {
                    case PavementType.Asphalt:
                        {
                            return m_stretchModelAsphalt;                            
                        }
                    case PavementType.Concrete:
                        {
                            return m_stretchModelConcrete;
                        }
                    default:
                        {
                            // PavementType values other than Asphalt and Concrete end up here.
                            throw new NotImplementedException(string.Format("El tipo de pavimento {0} no está implementado", pavementType.ToString()));
                        }

                }                
            }
            // Any other type, Project included, gets null.
            return null;
        }
        /// <summary>
        /// Builds two separate object graphs from the current property values. References handed
        /// out earlier by GetModel keep pointing at the objects being replaced.
        /// </summary>
        private void CreateModels()
        {
            //DATOS DEL MODELO DE FIRMES ASFALTICOS
            m_projectModelAsphalt = new Project(PavementType.Asphalt);
            m_stretchModelAsphalt = new Stretch(m_projectModelAsphalt);
            m_stretchModelAsphalt.KPStart = new KilometricPoint();
            m_stretchModelAsphalt.KPEnd = new KilometricPoint();
            AsphaltPavement pavement = new AsphaltPavement(m_stretchModelAsphalt);
            // The pavement is attached to the stretch before its section receives layers, which go
            // in as the pavement layer first and then the pavement base layer.
            m_stretchModelAsphalt.SetPavement(pavement);
            pavement.Section.AddLayer(this.PavementMaterial, this.PavementThickness, this.PavementCBR);
            pavement.Section.AddLayer(this.PavementBaseMaterial, this.PavementBaseThickness, this.PavementBaseCBR);
            m_substretchModelAsphalt = new Substretch(m_stretchModelAsphalt);
            m_substretchModelAsphalt.KPStart = new KilometricPoint();
            m_substretchModelAsphalt.KPEnd = new KilometricPoint();
            // The section is assigned before AddLayer is called on it, and Platform is set to
            // Disassemble in both models.
            m_substretchModelAsphalt.Section = new SubstretchSection(m_substretchModelAsphalt);
            m_substretchModelAsphalt.Section.Platform = PlatformType.Disassemble;
            m_substretchModelAsphalt.Section.AddLayer(this.BaseMaterial, this.BaseThickness, this.BaseCBR);
            m_substretchModelAsphalt.Section.AddLayer(this.GroundMaterial, this.GroundThickness, this.GroundCBR);
            // The substretch is added to the stretch only after its layers are in place.
            m_stretchModelAsphalt.AddSubstretch(m_substretchModelAsphalt);            

            //DATOS DEL MODELO DE FIRMES RÍGIDOS
            m_projectModelConcrete = new Project(PavementType.Concrete);
            m_stretchModelConcrete = new Stretch(m_projectModelConcrete);
            m_stretchModelConcrete.KPStart = new KilometricPoint();
            m_stretchModelConcrete.KPEnd = new KilometricPoint();
            ConcretePavement concretePavement = new ConcretePavement(m_stretchModelConcrete);
            // The concrete pavement receives only a material ID; no layers are added to it here.
            concretePavement.MaterialPavementID = this.ConcretePavementMaterial;
            m_stretchModelConcrete.SetPavement(concretePavement);
            m_substretchModelConcrete = new Substretch(m_stretchModelConcrete);
            m_substretchModelConcrete.KPStart = new KilometricPoint();
            m_substretchModelConcrete.KPEnd = new KilometricPoint();
            m_substretchModelConcrete.Section = new SubstretchSection(m_substretchModelConcrete);
            m_substretchModelConcrete.Section.Platform = PlatformType.Disassemble;
            // The concrete substretch gets the first-base layer and then a ground layer built from
            // the same values as in the asphalt model.
            m_substretchModelConcrete.Section.AddLayer(this.FirstBaseConcretePavementMaterial, this.FirstBaseConcretePavementThickness, this.FirstBaseConcretePavementCBR);
            m_substretchModelConcrete.Section.AddLayer(this.GroundMaterial, this.GroundThickness, this.GroundCBR);
            m_stretchModelConcrete.AddSubstretch(m_substretchModelConcrete);
        }
        #endregion

        #region InterfacePublic
        /// <summary>
        /// Define con una sola llamada el value de todos los parámetros
        /// </summary>
        public void SetDefaultLayers( int pavementMat, int embankmentCoreMat, int baseMat, int groundMat, int groundEnhacementMat, int concretePavementMat, int firstBaseConcreteMat,
                                      double pavementThick, double embankmentCoreThick, double baseThick, double groundThick, double groundEnhacementThick, double concretePavementThick, double firstBaseConcreteThick,
                                      double pavementCBR, double embankmentCoreCBR, double baseCBR, double groundCBR, double groundEnhacementCBR, double concretePavementCBR, double firstBaseConcreteCBR)
        {
            // Turns off per-setter rebuilds so the 21 assignments below cause none; without it,
            // each changed value would rebuild both models.
            BeginUpdate();

            this.PavementMaterial = pavementMat;
            this.EmbankmentCoreMaterial = embankmentCoreMat;
            this.BaseMaterial = baseMat;
            this.GroundMaterial = groundMat;
            this.GroundEnhacementMaterial = groundEnhacementMat;
            this.ConcretePavementMaterial = concretePavementMat;            
            this.FirstBaseConcretePavementMaterial = firstBaseConcreteMat;
            this.PavementThickness = pavementThick;
            this.EmbankmentCoreThickness = embankmentCoreThick;
            this.BaseThickness = baseThick;
            this.GroundThickness = groundThick;
            this.GroundEnhacementThickness = groundEnhacementThick;
            this.ConcreteThickness = concretePavementThick;
            this.FirstBaseConcretePavementThickness = firstBaseConcreteThick;
            this.PavementCBR = pavementCBR;
            this.EmbankmentCoreCBR = embankmentCoreCBR;
            this.BaseCBR = baseCBR;
            this.GroundCBR = groundCBR;
            this.GroundEnhacementCBR = groundEnhacementCBR;
            this.ConcreteCBR = concretePavementCBR;
            this.FirstBaseConcretePavementCBR = firstBaseConcreteCBR;
            // Turns auto-update back on even if the caller had already called BeginUpdate, since
            // the flag is a single bool and not a counter.
            EndUpdate();

            // EndUpdate has just set the flag, so this always rebuilds once, whether or not any
            // value changed.
            if (m_bAutoUpdateModels) CreateModels();
        }
        /// <summary>
        /// Detiene la actualización de los modelos por defecto.
        /// Mientras se llama a los set de las propiedades.
        /// </summary>
        public void BeginUpdate()
        {
            // Only clears the flag; the models stay as they were last built.
            this.m_bAutoUpdateModels = false;
        }
        /// <summary>
        /// Realiza la actualización de los modelos por defecto.
        /// Después de llamar a los set de las propiedades.
        /// </summary>
        public void EndUpdate()
        {
            // Does not rebuild by itself. The models catch up at the next setter that changes a
            // value, or at SetDefaultLayers.
            this.m_bAutoUpdateModels = true;
        }
        #endregion

        #region ToString
        /// <summary>
        /// Writes one block per zone in this order: ground, ground enhancement, seat layer,
        /// embankment core, pavement zone, pavement base zone and concrete pavement. Each block
        /// gives the material name, the thickness and the CBR.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            int material = this.GroundMaterial;
            double thick = this.GroundThickness;
            double cbr = this.GroundCBR;
            sb.AppendLine("TERRENO NATURAL SUBYACENTE");

            sb.Append("   Material: ");
            // GetMaterial returns a MaterialInvalid for an ID that is not in the catalogue, so
            // such an ID prints that object's Name.
            sb.Append(MaterialsFactory.Instance.GetMaterial(material).Name);
            sb.Append(" - Espesor: "); sb.Append(thick);
            sb.Append(" - CBR: "); sb.AppendLine(cbr.ToString());

            material = this.GroundEnhacementMaterial;
            thick = this.GroundEnhacementThickness;
            cbr = this.GroundEnhacementCBR;
            sb.AppendLine("MEJORA DEL TERRENO"); 
            sb.Append("   Material: ");
            sb.Append(MaterialsFactory.Instance.GetMaterial(material).Name);
            sb.Append(" - Espesor: "); sb.Append(thick);
            sb.Append(" - CBR: "); sb.AppendLine(cbr.ToString());

            material = this.BaseMaterial;
            thick = this.BaseThickness;
            cbr = this.BaseCBR;
            sb.AppendLine("CAPA DE ASIENTO"); 
            sb.Append("   Material: ");
            sb.Append(MaterialsFactory.Instance.GetMaterial(material).Name);
            sb.Append(" - Espesor: "); sb.Append(thick);
            sb.Append(" - CBR: "); sb.AppendLine(cbr.ToString());

            material = this.EmbankmentCoreMaterial;
            thick = this.EmbankmentCoreThickness;            
            cbr = this.EmbankmentCoreCBR;
            sb.AppendLine("NÚCLEO DE TERRAPLÉN");
            sb.Append("   Material: ");
            sb.Append(MaterialsFactory.Instance.GetMaterial(material).Name);
            sb.Append(" - Espesor: "); sb.Append(thick);
            sb.Append(" - CBR: "); sb.AppendLine(cbr.ToString());

            material = this.PavementMaterial;
            thick = this.PavementThickness;
            cbr = this.PavementCBR;
            sb.AppendLine("ZONA DE FIRME");
            sb.Append("   Material: ");
            sb.Append(MaterialsFactory.Instance.GetMaterial(material).Name);
            sb.Append(" - Espesor: "); sb.Append(thick);
            sb.Append(" - CBR: "); sb.AppendLine(cbr.ToString());

            material = this.PavementBaseMaterial;
            thick = this.PavementBaseThickness;
            cbr = this.PavementBaseCBR;
            sb.AppendLine("ZONA DE CIMIENTO DE FIRME");
            sb.Append("   Material: ");
            sb.Append(MaterialsFactory.Instance.GetMaterial(material).Name);
            sb.Append(" - Espesor: "); sb.Append(thick);
            sb.Append(" - CBR: "); sb.AppendLine(cbr.ToString());

            // The concrete block prints the material only, with no thickness, no CBR and no final
            // newline.
            material = this.ConcretePavementMaterial;
            sb.AppendLine("PAVIMENTO DE HORMIGÓN");
            sb.Append("    Material: ");
            sb.Append(MaterialsFactory.Instance.GetMaterial(material).Name);

            return sb.ToString();
        }
        #endregion

        #region RecomendationSections
        /// <summary>
        /// Devuelve la sección recomentada en el catálogo para un determinado tráfico
        /// </summary>
        /// <param name="category">Categoría de tráfico</param>
        /// <returns>Sección predefinida</returns>
        public SectionDescription[] GetConcreteSections(TrafficCategory category)
        {
            // Returns a new array on each call. The number of options grows with traffic: one for
            // T00 and T0, three for T1 and four for T2.
            switch (category)
            {
                case TrafficCategory.T00:
                case TrafficCategory.T0:
                    {
                        return new SectionDescription[] { new SectionDescription("47;0;15") };
                    }
                case TrafficCategory.T1:
                    {
                        return new SectionDescription[] { new SectionDescription("47;0;15"),
                                                          new SectionDescription("22;0;5#31;0;20"),
                                                          new SectionDescription("23;0;5#31;0;20") };
                    }
                case TrafficCategory.T2:
                    {
                        return new SectionDescription[] { new SectionDescription("47;0;15"),
                                                          new SectionDescription("32;0;20"),
                                                          new SectionDescription("22;0;5#31;0;20"),
                                                          new SectionDescription("23;0;5#31;0;20") };
                    }

                case TrafficCategory.T3A:
                case TrafficCategory.T3B:
                case TrafficCategory.T4A:
                case TrafficCategory.T4B:
                    {
                        // T3A to T4B get a one-element array holding a description built from
                        // null, not an empty array.
                        return new SectionDescription[] { new SectionDescription(null) };
                    }
                default:
                    {
                        // Any other category, including a value outside the declared enum members,
                        // throws.
                        throw new NotImplementedException("No se ha implementado el método para la categoría de tráfico " + category.ToString());
                    }
            }
        }
        #endregion
    }
}
