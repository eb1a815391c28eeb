/*
 * Models a concrete-slab pavement for a stretch. It holds the slab material, the pins and
 * concrete-shoulder options, and a set of candidate sections built from settings for the traffic
 * category, one of them selected. Setters only record a change and call Soil; the work happens in
 * DoUpdate. DoUpdate swaps in a slab material valid for the traffic, checks that every
 * substretch's top layer shares one material valid as slab support, rebuilds the sections when the
 * category changed, and writes one computed slab thickness into layer 0 of every section. The
 * thickness is the larger of a fatigue result and an erosion result, then reduced and floored per
 * category.
 */
using System;
namespace ObdeRix.Base
{
    [Serializable()]
    public class ConcretePavement : Pavement
    {
        /// <summary>
        /// The slab material. Its ID goes into layer 0 of each section, and its CanHavePins flag
        /// decides the pins and reinforced-concrete inputs of the thickness calculation.
        /// </summary>
        private Material m_materialPavement;		// Material de firme de hormigón.
        private bool m_bPins;			// Usar pasadores,
        /// <summary>
        /// Candidate sections, one per section description from settings for the traffic category;
        /// every one of them receives the same computed slab thickness.
        /// </summary>
        private ConcreteSection[] m_sections;
        /// <summary>
        /// Index into m_sections. The setter stores it unchecked; the SelectedSection getter and
        /// DoUpdate pull it back to 0 when it falls past the end.
        /// </summary>
        private int m_iSelectedSection;
        private bool m_bBorder;	// Arcén de hormigón.
        /// <summary>
        /// Starts at the enum's default value, so any DoUpdate with a different current category
        /// rebuilds the sections.
        /// </summary>
        private TrafficCategory m_trafficCategoryCalc;	// Categoria de tráfico del último cálculo.
        /// <summary>
        /// DoUpdate sets it to true at its start and its checks may clear it; IsChildValid returns
        /// it.
        /// </summary>
        private bool m_bDesignValid;		// Se ha comprobado que el diseño es válido.

        internal ConcretePavement(Stretch stretch) : base(stretch)
        {
            // The placeholder must be assigned before GenerateSections, which reads its ID for
            // layer 0 of every section; DoUpdate later writes the slab material ID into those
            // layers.
            m_materialPavement = new MaterialInvalid();
            GenerateSections();
        }

        internal ConcretePavement(ConcretePavement pavement) : base(pavement.Stretch)
        {
            // The material reference is shared with the source, while each section is cloned on
            // its own. m_trafficCategoryCalc keeps its default here, so the copy's first DoUpdate
            // rebuilds its sections unless the category equals that default.
            m_materialPavement = pavement.MaterialPavement;
            m_sections = new ConcreteSection[pavement.Sections.Length];
            for (int i = 0; i < pavement.Sections.Length; i++)
            {
                m_sections[i] = (ConcreteSection)pavement.Sections[i].Clone();
            }
            m_iSelectedSection = pavement.SelectedSection;
            m_bPins = pavement.m_bPins;
            m_bBorder = pavement.m_bBorder;
        }

        [WELDAVIK.Runtime.StateManagement.PropertyState()]
        public int MaterialPavementID {
            get {
                return m_materialPavement.ID;
            }
            set {
                // The null test covers a first assignment; setting the current ID again neither
                // reloads the material nor calls Soil.
                if (m_materialPavement==null || m_materialPavement.ID != value )
                {
                    m_materialPavement = MaterialsFactory.Instance.GetMaterial(value);
                    Soil();
                }
            }
        }

        [WELDAVIK.Runtime.StateManagement.PropertyState()]
        public bool Pins {
            get {
                return m_bPins;
            }
            set {
                if (m_bPins != value)
                {
                    m_bPins = value;
                    Soil();
                }
            }
        }

        [WELDAVIK.Runtime.StateManagement.PropertyState()]
        public int SelectedSection {
            get {
                // An index at or past the end, e.g. 5 with three sections, is reset to 0 and
                // stored, so this getter also repairs the field.
                if (m_iSelectedSection >= m_sections.Length)
                {
                    m_iSelectedSection = 0;
                }

                return m_iSelectedSection;
            }
            set {
                // No range check here; the getter corrects an out-of-range value on the next read.
                m_iSelectedSection = value;
            }
        }

        [WELDAVIK.Runtime.StateManagement.PropertyState()]
        public bool Border {
            get {
                return m_bBorder;
            }
            set {
                if (m_bBorder != value)
                {
                    m_bBorder = value;
                    Soil();
                }
            }
        }

        /// <summary>
        /// Exposes the live array; replacing it does not call Soil or touch the selected index.
        /// </summary>
        public ConcreteSection[] Sections {
            get {
                return m_sections;
            }
            set {
                m_sections = value;
            }
        }

        private void GenerateSections()
        {
            // Each description yields one ConcreteSection: layer 0 is the slab material with
            // thickness 10 and CBR 0, followed by the description's layers in order. DoUpdate
            // builds sections the same way when the category changes.
            SectionDescription[] descriptions = JalsafenSettings.Instance.GetConcreteSections(Stretch.Traffic.TrafficCategory);
            m_sections = new ConcreteSection[descriptions.Length];
            int i = 0;
            foreach (SectionDescription section in descriptions)
            {
                m_sections[i] = new ConcreteSection(this);
                // Thickness 10 is only a starting value; DoUpdate overwrites layer 0's thickness
                // with the calculated one.
                m_sections[i].AddLayer(m_materialPavement.ID, 10, 0);
                foreach (LayerDescription description in section.Layers)
                {
                    m_sections[i].AddLayer(description.IDMaterial, description.Thickness, description.CBR);
                }
                i++;
            }
        }

        public override Section Section {
            get {
                // With no sections there is nothing to select, so the getter returns null and the
                // setter does nothing.
                if (m_sections == null || m_sections.Length == 0)
                {
                    return null;
                }
                return m_sections[SelectedSection];
            }
            set {
                if (m_sections != null && m_sections.Length > 0)
                {
                    // The cast throws InvalidCastException if a section of another type is
                    // assigned.
                    m_sections[SelectedSection] = (ConcreteSection)value;
                }
            }
        }

        public override string Name {
            get { return Resources.sName_ConcretePavement; }
        }

        public Material MaterialPavement {
            get { return m_materialPavement; }
            set {
                // Compares references, so assigning a different object for the same material still
                // calls Soil.
                if ( m_materialPavement!=value )
                {
                    m_materialPavement = value;
                    Soil();
                }
            }
        }

        public override int DefaultYearsOfOperation {
            get { return 30; }
        }

        protected override void DoUpdate()
        {
            // Start as valid; each check below can clear the flag, and the thickness step runs
            // only if none did.
            m_bDesignValid = true;
            if (!m_materialPavement.ValidForTraffic(Stretch.Traffic.TrafficCategory))
            {
                // A material not allowed for the current category is replaced by the first row of
                // the materials table filtered for the ConcretePavement zone and that category,
                // and the element is soiled again.
                m_materialPavement = MaterialsFactory.Instance.GetMaterial((int)MaterialsFactory.Instance.FilteredTableMaterials(LayerZone.ConcretePavement, Stretch.Traffic.TrafficCategory).Rows[0]["IDMaterial"]);
                Soil();
            }
            
            // The support material is the top layer of the first substretch's section, so at least
            // one substretch must exist.
            Material finalmaterial = Stretch.Substretchs[0].Section.Layers[0].Material;
            if (Stretch.SubstretchCount>1)
            {
                for (int i = 1; i < Stretch.SubstretchCount; i++)
                {
                    // The loop does not stop at the first mismatch, so each differing substretch
                    // gets its own error. Example: top IDs 11, 11, 16 on three substretches add
                    // one error, for the third.
                    if (finalmaterial.ID != Stretch.Substretchs[i].Section.Layers[0].Material.ID)
                    {
                        m_bDesignValid = false;
                        Stretch.Project.ErrorList.AddError(ErrorType.Error, Stretch.Substretchs[i].Section, Stretch.Substretchs[i].Section.Layers[0], Resources.sError_DifferentMaterial, true, Resources.sHelpDifferentMaterialConcrete);
                    }
                }
            }
            // A support material not valid in the ConcretePavementSupport zone blocks the
            // calculation without adding an error here.
            if (!finalmaterial.ValidInZone(LayerZone.ConcretePavementSupport))
            {
                m_bDesignValid = false;
            }
            if(m_bDesignValid)
            {
                // Sections are rebuilt only when the category changed since the last calculation;
                // otherwise existing sections, including their lower layers, are kept.
                if (Stretch.Traffic.TrafficCategory!=m_trafficCategoryCalc)
                {
                    m_trafficCategoryCalc = Stretch.Traffic.TrafficCategory;
                    SectionDescription[] descriptions = JalsafenSettings.Instance.GetConcreteSections(m_trafficCategoryCalc);
                    m_sections = new ConcreteSection[descriptions.Length];
                    int i = 0;
                    foreach (SectionDescription section in descriptions)
                    {
                        m_sections[i] = new ConcreteSection(this);
                        m_sections[i].AddLayer(m_materialPavement.ID, 10, 0);
                        foreach (LayerDescription description in section.Layers)
                        {
                            m_sections[i].AddLayer(description.IDMaterial, description.Thickness, description.CBR);
                        }
                        i++;
                    }
                    // A rebuild can yield fewer sections than before, so an index past the new end
                    // goes back to 0.
                    if (m_iSelectedSection>m_sections.Length-1)
                    {
                        m_iSelectedSection = 0;
                    }
                }

                double axis = Stretch.Traffic.CalculationAxes;
                // A material that cannot have pins is calculated with the pins curves and as
                // reinforced concrete. That subtracts 4 more and uses the reinforced minimum for
                // T0 and T1.
                bool pins = m_materialPavement.CanHavePins ? m_bPins : true;
                bool reinforcedConcrete = !m_materialPavement.CanHavePins;
                double dblThickness;
                if (m_sections!=null)
                {
                    // One thickness is computed and written into every section. The writes go
                    // through Layer's setters, which call Soil on a section whenever its value
                    // actually changes.
                    dblThickness = Thickness(axis, m_trafficCategoryCalc, finalmaterial, m_bBorder, m_materialPavement, pins, reinforcedConcrete);
                    foreach(ConcreteSection section in m_sections)
                    {
                        section.Layers[0].IDMaterial = m_materialPavement.ID;
                        section.Layers[0].Thick = dblThickness;
                    }
                }
            }
        }

        protected override bool IsChildValid()
        {
            return m_bDesignValid;
        }

        protected override ProjectElementBase Cloneme()
        {
            return new ConcretePavement(this);
        }

        // Calcula el espesor de firme de hormigón.
        // tcCalcCategory: Categoria de tráfico de cálculo.
        // axis:           Número de ejes equivalentes.
        // lastFoundationLayer:   Material de segreda. (Ojo 79S solo es válida para arcenes de hormigón).
        // concreteBorder: Si tiene arcén de hormigón.
        // mPavement:        Material del firme de hormigón. (Ojo que 79S solo es válida para arcenes de hormigón).
        // pins:           Si tiene pasadores. En caso de ser un Material = "HM-79" no afecta.
        // reinforcedConcrete: HA (Hormigón Armado).
        //
        // Fórmula correspondiente: ECF-03 (4.1.2.8)
        private double Thickness(double axis, TrafficCategory trafficCategory, Material lastFoundationLayer, bool concreteBorder, Material pavement, bool pins, bool reinforcedConcrete)
        {
            // Categories T00 to T2 use the type A curves; every other category uses type B.
            RoadType type = RoadType.TypeB;

            if (trafficCategory == TrafficCategory.T00 || trafficCategory == TrafficCategory.T0 || trafficCategory == TrafficCategory.T1 || trafficCategory == TrafficCategory.T2)
                type = RoadType.TypeA;

            double dblThickSlabFat = GetThicknessByFatigue(
                axis,
                type,
                trafficCategory,
                lastFoundationLayer,
                concreteBorder,
                pavement);

            double dblThickSlabErosion = GetThicknessByErosion(
                axis,
                type,
                trafficCategory,
                lastFoundationLayer,
                concreteBorder,
                pavement,
                pins);

            // Both criteria arrive already divided by 10 and rounded up. Example: fatigue 27 and
            // erosion 25 on T1 without reinforcement give 27 - 5 = 22, raised to the T1 minimum of
            // 25. On T3A, fatigue 24 and erosion 26 give 26 - 2 = 24, which is above the minimum
            // of 21.
            double dblThickness = Math.Max(dblThickSlabFat, dblThickSlabErosion);
            // Relies on enum order, so this branch covers the categories declared up to T2.
            if (trafficCategory <= TrafficCategory.T2)
            {
                dblThickness -= 5;
            }
            else
            {
                dblThickness -= 2;
            }

            if (reinforcedConcrete)
            {
                // Example: reinforced T1 with a governing 27 gives 27 - 5 - 4 = 18, raised to the
                // reinforced T1 minimum of 21.
                dblThickness -= 4;
            }

            double dblMinThickness = MinThickness(trafficCategory, reinforcedConcrete);
            dblThickness = Math.Max(dblMinThickness, dblThickness);

            return dblThickness;
        }

        private static double MinThickness(TrafficCategory trafficCategory, bool reinforcedConcrete)
        {
            // 18 is kept for any category not matched below; reinforcement changes the minimum
            // only for T0 and T1.
            double dblMinThickness = 18;
            switch (trafficCategory)
            {
                case TrafficCategory.T00: dblMinThickness = 28; break;
                case TrafficCategory.T0: if (reinforcedConcrete) dblMinThickness = 24; else dblMinThickness = 28; break;
                case TrafficCategory.T1: if (reinforcedConcrete) dblMinThickness = 21; else dblMinThickness = 25; break;
                case TrafficCategory.T2: dblMinThickness = 23; break;
                case TrafficCategory.T3A: 
                case TrafficCategory.T3B: dblMinThickness = 21; break;
                case TrafficCategory.T4A: dblMinThickness = 20; break;
                case TrafficCategory.T4B: dblMinThickness = 18; break;
            }
            return dblMinThickness;
        }
        // Calcula el espesor del firme de hormigón, resolviendo el criterio de fatiga.
        //
        // Fórmulas correspondientes: Prob. página 86. ECF-03 (4.2.1.10.3) página 52.
        private double GetThicknessByFatigue(double axis, RoadType type, TrafficCategory trafficCategory, Material lastFoundationLayer, bool concreteBorder, Material pavement)
        {
            // DTBF falls as the axle count grows. At 1,000,000 axles it is about 0.280 for type A
            // and 0.322 for type B.
            double DTBF = RelationBetwenTensions(axis, type);

            double dblLongTermTension = pavement.LongTermFlexoTractionResistance() * DTBF;

            double dblBallastModule = BallastModule(trafficCategory, lastFoundationLayer);

            // A correction factor below 1 raises the stress used. A ballast module of 120 gives a
            // factor of about 0.928.
            double Rtf = dblLongTermTension / TensionsCorrectionFactor(dblBallastModule);

            // ThicknessSlab's result is divided by 10 and rounded up, e.g. 243.2 becomes 25.
            return Math.Ceiling(ThicknessSlab(Rtf, concreteBorder) / 10);
        }

        // Calcula el espesor del firme de hormigón, resolviendo el criterio de erosión.
        //
        // Fórmulas correspondientes: Prob. página 86. ECF-03 (4.2.1.9.3) página 56.
        private double GetThicknessByErosion(double axis, RoadType type, TrafficCategory trafficCategory, Material lastFoundationLayer, bool concreteBorder, Material pavement, bool pins)
        {
            double dblErosionFactor = ErosionFactor(axis, type, concreteBorder);

            double dblBallastModule = BallastModule(trafficCategory, lastFoundationLayer);
            double dblErosionFactorCorrection = ErosionFactorCorrection(dblBallastModule, concreteBorder, pins);

            // The correction is 1 at a ballast module of 80, so that module leaves FE unchanged.
            double FEC = dblErosionFactor / dblErosionFactorCorrection;

            // Example: with concrete shoulder and pins, FEC 2.5 gives about 176.66 from the cubic,
            // which becomes 18.
            return Math.Ceiling(ThicknessSlabErosion(FEC, concreteBorder, pins) / 10);
        }

        // Buscar el módulo de balasto del firme segun su categoría de tráfico.
        //
        // Fórmulas correspondientes: Tabla 5.
        private double BallastModule(TrafficCategory trafficCategory, Material lastFoundationLayer)
        {
            // In enum order, categories from T3A on get the lower set of modules and earlier ones
            // the higher set; only three material IDs are accepted.
            if (trafficCategory >= TrafficCategory.T3A)
            {
                switch (lastFoundationLayer.ID)
                {
                    case 15:
                        return 80;
                    case 11:
                        return 90;
                    case 16:
                        return 100;
                }
            }
            else
            {
                switch (lastFoundationLayer.ID)
                {
                    case 15:
                        return 110;
                    case 11:
                        return 120;
                    case 16:
                        return 140;
                }
            }
            // Any other support material ID throws, which leaves DoUpdate before any thickness is
            // written.
            throw new Exception("El material de la última capa no es válido para firme de hormigón");
        }

        // Calcular lineal a tramos.
        //
        // Fórmulas correspondientes: No aparece. ECF-03 (4.2.1.9.3) página 56.
        private double LinearChunk(double x, PointD[] points)
        {
            // Interpolates on the segment containing x and extrapolates from the first or last
            // segment outside the range. Points must be sorted by X with no repeated X, since the
            // slope divides by the X difference.
            if (points.Length < 2)
                throw new Exception("El número mínimo de puntos es 2");

            int iPosition = -1;
            if (x < points[0].X)
            {
                // x below the first X uses the first segment; x equal to the first X also lands on
                // segment 0 through the loop below.
                iPosition = 0;
            }
            else
            {
                for (int i = 1; i < points.Length; i++)
                {
                    if (x <= points[i].X)
                    {
                        iPosition = i - 1;
                        break;
                    }
                }
            }
            // No point has X at or above x, so the last segment is extrapolated. Example with the
            // shoulder-and-pins correction table: x = 200 uses 140..180, giving 0.973 + 60 ×
            // (0.962 - 0.973) / 40 = 0.9565.
            if (iPosition == -1)
                iPosition = points.Length - 2;

            // Example: x = 110 in that table lies between (80, 1) and (140, 0.973), giving 1 + 30
            // × (-0.027) / 60 = 0.9865.
            return points[iPosition].Y + (x - points[iPosition].X) * (points[iPosition + 1].Y - points[iPosition].Y) / (points[iPosition + 1].X - points[iPosition].X);
        }

        // Calcular lineal a tramos y aplicación del logaritmo base 10 a la 'X'.
        //
        // Fórmulas correspondientes: No aparece. ECF-03 4.2.1.9.3 página 56.
        private double LinearLogChunk(double x, PointD[] points)
        {
            // The point X values and x must be positive: Math.Log10 of zero is negative infinity
            // and of a negative value NaN.
            PointD[] logPoints = new PointD[points.Length];
            for (int i = 0; i < points.Length; i++)
            {
                logPoints[i] = new PointD(Math.Log10(points[i].X), points[i].Y);
            }
            // Interpolation is linear in the exponent. At 10^5.5 axles the type A shoulder table
            // gives 2.645 + 0.5 × (2.34 - 2.645) = 2.4925.
            return LinearChunk(Math.Log10(x), logPoints);
        }

        // Devuelve DTBF según el tipo de carretera.
        // Fórmula correspondiente: ECF-03 4.2.1.10.3 página 53.
        private double RelationBetwenTensions(double axis, RoadType type)
        {
            switch (type)
            {
                // Math.Log is the natural logarithm; an axle count of zero gives negative infinity
                // and therefore an infinite DTBF.
                case RoadType.TypeA: return (-0.0171 * Math.Log(axis) + 0.5159);
                case RoadType.TypeB: return (-0.0194 * Math.Log(axis) + 0.5898);
                default: throw new NotImplementedException(string.Format("El tipo {0} no está implementado", type.ToString()));
            }
        }

        // Devuelve la formula parcial fraccionaria del factor de corrección de tensiones debidas al alabeo (Kt).
        // Fórmula correspondiente: ECF-03 4.2.1.10.3 página 53.
        private double TensionsCorrectionFactor(double ballastModule)
        {
            // A decreasing power of the ballast module, so a stiffer support gives a smaller
            // factor.
            return (2.2564 * Math.Pow(ballastModule, -0.1856));
        }

        // Basado en la fórmula de adelardo y profundiza en la determinación del espesor del firme de hormigón.
        //
        // Fórmula correspondiente: ECF-03 4.2.1.10.3 página 54.
        private double ThicknessSlab(double sec, bool concreteBorder)
        {
            // The negative exponent makes the result fall as sec rises; with a concrete shoulder,
            // halving sec multiplies the result by about 1.69.
            if (concreteBorder)
                return Math.Pow(sec / 1430, -0.756200847);
            else
                return Math.Pow(sec / 2598.7, -0.715665927);
        }

        // Calcula el factor de erosión FE teniendo en cuenta el número de ejes equivalentes sobre el acceso, calculo (12 T ó 80KN).
        //
        // Fórmula correspondiente: ECF-03 4.2.1.9.3 página 56.
        private double ErosionFactor(double axis, RoadType type, bool concreteBorder)
        {
            // Each table runs from 10^3 to 10^8 axles; counts outside that range are extrapolated
            // from the end segments.
            switch (type)
            {
                case RoadType.TypeA:
                    if (concreteBorder)
                        return LinearLogChunk
                            (axis,
                                new PointD[]{
                            new PointD(Math.Pow(10, 3), 3.35),
                            new PointD(Math.Pow(10, 4), 3.00),
                            new PointD(Math.Pow(10, 5), 2.645),
                            new PointD(Math.Pow(10, 6), 2.34),
                            new PointD(Math.Pow(10, 7), 2.145),
                            new PointD(Math.Pow(10, 8), 2.055)
                        });
                    else
                        return LinearLogChunk
                            (axis,
                                new PointD[]{
                        new PointD(Math.Pow(10, 3), 3.75),
                        new PointD(Math.Pow(10, 4), 3.42),
                        new PointD(Math.Pow(10, 5), 3.015),
                        new PointD(Math.Pow(10, 6), 2.715),
                        new PointD(Math.Pow(10, 7), 2.4),
                        new PointD(Math.Pow(10, 8), 2.19)
                        });

                case RoadType.TypeB:
                    if (concreteBorder)
                        return LinearLogChunk
                            (axis,
                                new PointD[]{
                            new PointD(Math.Pow(10, 3), 3.44),
                            new PointD(Math.Pow(10, 4), 3.12),
                            new PointD(Math.Pow(10, 5), 2.765),
                            new PointD(Math.Pow(10, 6), 2.435),
                            new PointD(Math.Pow(10, 7), 2.27),
                            new PointD(Math.Pow(10, 8), 2.19)
                        });
                    else
                        return LinearLogChunk
                            (axis,
                                new PointD[]{
                            new PointD(Math.Pow(10, 3), 3.89),
                            new PointD(Math.Pow(10, 4), 3.55),
                            new PointD(Math.Pow(10, 5), 3.185),
                            new PointD(Math.Pow(10, 6), 2.84),
                            new PointD(Math.Pow(10, 7), 2.52),
                            new PointD(Math.Pow(10, 8), 2.3)
                        });
                // Reached only for a RoadType other than TypeA or TypeB; Thickness passes only
                // those two.
                default:
                    throw new Exception(string.Format("Operación no válida para carretera tipo {0} y opción de arcén {1}", type, concreteBorder.ToString()));
            }
        }

        // Calcula el FEC factor de correción por erosión. Según la fórmula del FEC y el modulo de balasto.
        //
        // Fórmula correspondiente: ECF-03 4.2.1.9.3 página 56.
        private double ErosionFactorCorrection(double dblK, bool concreteBorder, bool pins)
        {
            // BallastModule returns only values from 80 to 140, so on that path these tables are
            // always interpolated inside their 20 to 180 range.
            if (concreteBorder)
            {
                if (pins)
                {
                    return LinearChunk
                        (dblK,
                    new PointD[]{
                            new PointD(20, 1.06),
                            new PointD(40, 1.03),
                            new PointD(60, 1.011),
                            new PointD(80, 1),
                            new PointD(140, 0.973),
                            new PointD(180, 0.962)
                        });
                }
                else
                {
                    return LinearChunk
                        (dblK,
                    new PointD[]{
                            new PointD(20, 1.06),
                            new PointD(40, 1.03),
                            new PointD(60, 1.007),
                            new PointD(80, 1),
                            new PointD(140, 0.98),
                            new PointD(180, 0.969)
                        });
                }
            }
            else
            {
                if (pins)
                {
                    return LinearChunk
                        (dblK,
                    new PointD[]{
                        new PointD(20, 1.025),
                        new PointD(40, 1.014),
                        new PointD(60, 1.005),
                        new PointD(80, 1),
                        new PointD(140, 0.99),
                        new PointD(180, 0.985)
                    });
                }
                else
                {
                    return LinearChunk
                        (dblK,
                    new PointD[]{
                        new PointD(20, 1.055),
                        new PointD(40, 1.025),
                        new PointD(60, 1.009),
                        new PointD(80, 1),
                        new PointD(140, 0.984),
                        new PointD(180, 0.975)
                    });
                }
            }
        }

        // Calcula el espesor del firme de hormigón por el criterio de erosión.
        //
        // Fórmula correspondiente: ECF-03 (4.2.1.9.3) página 56
        private double ThicknessSlabErosion(double dblFEC, bool concreteBorder, bool pins)
        {
            // Four fitted cubics chosen by shoulder and pins; GetThicknessByErosion then divides
            // the result by 10 and rounds it up.
            if (concreteBorder)
            {
                if (pins)
                    return -20.776 * Math.Pow(dblFEC, 3) + 224.09 * Math.Pow(dblFEC, 2) - 876.87 * dblFEC + 1292.9;
                else
                    return -31.089 * Math.Pow(dblFEC, 3) + 328.4 * Math.Pow(dblFEC, 2) - 1246.9 * dblFEC + 1762.7;
            }
            else
            {
                if (pins)
                    return -14.701 * Math.Pow(dblFEC, 3) + 186.86 * Math.Pow(dblFEC, 2) - 855.42 * dblFEC + 1454.4;
                else
                    return -16.526 * Math.Pow(dblFEC, 3) + 201.91 * Math.Pow(dblFEC, 2) - 901.06 * dblFEC + 1515.3;
            }
        }
    }
}
