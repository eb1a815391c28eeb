using System;
using WELDAVIK.Runtime.StateManagement;

namespace ObdeRix.Base
{
    /// <summary>
    /// Tráfico calculado a partir de la IMD de aforo. La IMD se lleva con sus tasas de
    /// crecimiento hasta el año de redacción y hasta el de puesta en servicio, se le suma el
    /// tráfico inducido y de ella se toman los pesados del carril de proyecto (IMDp en el año de
    /// apertura). Con la IMDp se obtiene la categoría de tráfico, y los ejes equivalentes son
    /// IMDp · 365 · F · CE, siendo F el factor de crecimiento durante los años de vida y CE el
    /// coeficiente de equivalencia en ejes de 13 t por vehículo pesado.
    /// </summary>
    [Serializable]
    [ClassComplex]
    public class LinearCalculationTraffic : Traffic
    {
        // Pesados del carril de proyecto (% de los pesados de la calzada, ambos sentidos), en el
        // orden de DistributionOfVehicles: calzada de dos carriles mayor de 6 m, entre 5 y 6 m y
        // menor de 5 m; dos carriles por sentido (todos los de un sentido) y más de dos (el 85%).
        private static readonly double[] s_adblDistributionOfVehicles = { 50, 75, 100, 50, 42.5 };
        // Ejes de 13 t por vehículo pesado, en el orden de EquivalenceCoefficient.
        private static readonly double[] s_adblEquivalenceCoefficient = { 0.6, 1.0, 1.2 };
        // Límites inferiores de IMDp (carril de proyecto) de T00, T0, T1, T2, T3A, T3B y T4A;
        // por debajo del último, T4B.
        private static readonly double[] s_adblCategoryLimits = { 4000, 2000, 800, 200, 100, 50, 25 };

        private double m_dblIMDOrig;
        private int m_iYearIMDOrig;
        private int m_iYearOfProject;
        private double m_dblRateToProject;
        private int m_iYearPuttingInOperation;
        private double m_dblRateToOperation;
        private double m_dblIncrementOfIMDAtOperation;
        private int m_iYearsOfOperation;
        private double m_dblRateDuringOperation;
        private double m_dblDistributionOfHeavyValue;
        private DistributionOfVehicles m_distributionOfVehicles;
        private double m_dblDistributionOfVehiclesValue;
        private EquivalenceCoefficient m_equivalenceCoefficient;
        private double m_dblEquivalenceCoefficientValue;

        public LinearCalculationTraffic()
        {
            m_iYearIMDOrig = m_iYearOfProject = m_iYearPuttingInOperation = DateTime.Today.Year;
            m_iYearsOfOperation = 20;
            m_distributionOfVehicles = DistributionOfVehicles.RoadMore6;
            m_equivalenceCoefficient = EquivalenceCoefficient.PavementWithAsphaltBase;
        }

        public LinearCalculationTraffic(Stretch stretch)
            : this()
        {
            Stretch = stretch;
        }

        private LinearCalculationTraffic(LinearCalculationTraffic source)
            : base(source)
        {
            m_dblIMDOrig = source.m_dblIMDOrig;
            m_iYearIMDOrig = source.m_iYearIMDOrig;
            m_iYearOfProject = source.m_iYearOfProject;
            m_dblRateToProject = source.m_dblRateToProject;
            m_iYearPuttingInOperation = source.m_iYearPuttingInOperation;
            m_dblRateToOperation = source.m_dblRateToOperation;
            m_dblIncrementOfIMDAtOperation = source.m_dblIncrementOfIMDAtOperation;
            m_iYearsOfOperation = source.m_iYearsOfOperation;
            m_dblRateDuringOperation = source.m_dblRateDuringOperation;
            m_dblDistributionOfHeavyValue = source.m_dblDistributionOfHeavyValue;
            m_distributionOfVehicles = source.m_distributionOfVehicles;
            m_dblDistributionOfVehiclesValue = source.m_dblDistributionOfVehiclesValue;
            m_equivalenceCoefficient = source.m_equivalenceCoefficient;
            m_dblEquivalenceCoefficientValue = source.m_dblEquivalenceCoefficientValue;
        }

        #region Datos

        /// <summary>IMD del año de aforo.</summary>
        [PropertyState]
        public double IMDOrig
        {
            get { return m_dblIMDOrig; }
            set { m_dblIMDOrig = value; Changed(); }
        }

        /// <summary>Año de aforo.</summary>
        [PropertyState]
        public int YearIMDOrig
        {
            get { return m_iYearIMDOrig; }
            set { m_iYearIMDOrig = value; Changed(); }
        }

        /// <summary>Año de redacción del proyecto.</summary>
        [PropertyState]
        public int YearOfProject
        {
            get { return m_iYearOfProject; }
            set { m_iYearOfProject = value; Changed(); }
        }

        /// <summary>Crecimiento anual de la IMD (%) hasta el año de redacción.</summary>
        [PropertyState]
        public double RateToProject
        {
            get { return m_dblRateToProject; }
            set { m_dblRateToProject = value; Changed(); }
        }

        /// <summary>Año de puesta en servicio.</summary>
        [PropertyState]
        public int YearPuttingInOperation
        {
            get { return m_iYearPuttingInOperation; }
            set { m_iYearPuttingInOperation = value; Changed(); }
        }

        /// <summary>Crecimiento anual de la IMD (%) desde la redacción hasta la puesta en servicio.</summary>
        [PropertyState]
        public double RateToOperation
        {
            get { return m_dblRateToOperation; }
            set { m_dblRateToOperation = value; Changed(); }
        }

        /// <summary>Tráfico inducido (%) al poner en servicio la infraestructura.</summary>
        [PropertyState]
        public double IncrementOfIMDAtOperation
        {
            get { return m_dblIncrementOfIMDAtOperation; }
            set { m_dblIncrementOfIMDAtOperation = value; Changed(); }
        }

        /// <summary>Años de vida (periodo de cálculo).</summary>
        [PropertyState]
        public int YearsOfOperation
        {
            get { return m_iYearsOfOperation; }
            set { m_iYearsOfOperation = value; Changed(); }
        }

        /// <summary>Crecimiento anual de la IMD (%) durante la explotación.</summary>
        [PropertyState]
        public double RateDuringOperation
        {
            get { return m_dblRateDuringOperation; }
            set { m_dblRateDuringOperation = value; Changed(); }
        }

        /// <summary>Porcentaje de vehículos pesados.</summary>
        [PropertyState]
        public double DistributionOfHeavyValue
        {
            get { return m_dblDistributionOfHeavyValue; }
            set { m_dblDistributionOfHeavyValue = value; Changed(); }
        }

        [PropertyState]
        public DistributionOfVehicles DistributionOfVehicles
        {
            get { return m_distributionOfVehicles; }
            set { m_distributionOfVehicles = value; Changed(); }
        }

        /// <summary>
        /// Pesados del carril de proyecto (%): el de la tabla, o el introducido cuando la
        /// distribución es Value.
        /// </summary>
        [PropertyState]
        public double DistributionOfVehiclesValue
        {
            get
            {
                if (m_distributionOfVehicles == DistributionOfVehicles.Value)
                    return m_dblDistributionOfVehiclesValue;
                return s_adblDistributionOfVehicles[(int)m_distributionOfVehicles];
            }
            set { m_dblDistributionOfVehiclesValue = value; Changed(); }
        }

        [PropertyState]
        public EquivalenceCoefficient EquivalenceCoefficient
        {
            get { return m_equivalenceCoefficient; }
            set { m_equivalenceCoefficient = value; Changed(); }
        }

        /// <summary>
        /// Coeficiente de equivalencia: el de la tabla, o el introducido cuando es Value.
        /// </summary>
        [PropertyState]
        public double EquivalenceCoefficientValue
        {
            get
            {
                if (m_equivalenceCoefficient == EquivalenceCoefficient.Value)
                    return m_dblEquivalenceCoefficientValue;
                return s_adblEquivalenceCoefficient[(int)m_equivalenceCoefficient];
            }
            set { m_dblEquivalenceCoefficientValue = value; Changed(); }
        }

        #endregion

        #region Resultados

        /// <summary>
        /// IMD de pesados del carril de proyecto en el año de puesta en servicio (IMDp).
        /// </summary>
        public double IMDho
        {
            get
            {
                double imd = m_dblIMDOrig *
                    Math.Pow(1 + m_dblRateToProject / 100, m_iYearOfProject - m_iYearIMDOrig) *
                    Math.Pow(1 + m_dblRateToOperation / 100, m_iYearPuttingInOperation - m_iYearOfProject) *
                    (1 + m_dblIncrementOfIMDAtOperation / 100);
                return imd * m_dblDistributionOfHeavyValue / 100 * DistributionOfVehiclesValue / 100;
            }
        }

        public override TrafficCategory TrafficCategory
        {
            get
            {
                double imdp = IMDho;
                for (int i = 0; i < s_adblCategoryLimits.Length; i++)
                    if (imdp >= s_adblCategoryLimits[i])
                        return (TrafficCategory)i;
                return TrafficCategory.T4B;
            }
        }

        /// <summary>
        /// Ejes equivalentes de 13 t en los años de vida: IMDp · 365 · F · CE.
        /// </summary>
        public override long CalculationAxes
        {
            get
            {
                double rate = m_dblRateDuringOperation / 100;
                double growth = rate == 0 ? m_iYearsOfOperation : (Math.Pow(1 + rate, m_iYearsOfOperation) - 1) / rate;
                return (long)Math.Round(IMDho * 365 * growth * EquivalenceCoefficientValue);
            }
        }

        /// <summary>
        /// Coeficiente de mayoración de cargas (γ) de la categoría de tráfico: 1,2 de T00 a T1,
        /// 1,1 de T2 a T3B y 1,0 en T4.
        /// </summary>
        public double RateOfLoads
        {
            get
            {
                TrafficCategory category = TrafficCategory;
                if (category <= TrafficCategory.T1)
                    return 1.2;
                if (category <= TrafficCategory.T3B)
                    return 1.1;
                return 1.0;
            }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Suspende el recálculo mientras se cambian varios datos seguidos.
        /// </summary>
        public void Suspend()
        {
            BeginUpdate();
        }

        /// <summary>
        /// Reanuda el recálculo tras Suspend y marca el tráfico para recalcular.
        /// </summary>
        public void Resume()
        {
            EndUpdate();
        }

        /// <summary>
        /// Los años de vida y el coeficiente de equivalencia por defecto dependen del firme.
        /// </summary>
        public override void ChangePavementType(Stretch stretch)
        {
            m_iYearsOfOperation = stretch.Pavement.DefaultYearsOfOperation;
            if (stretch.Pavement is ConcretePavement)
                m_equivalenceCoefficient = EquivalenceCoefficient.ConcretePavement;
            else if (m_equivalenceCoefficient == EquivalenceCoefficient.ConcretePavement)
                m_equivalenceCoefficient = EquivalenceCoefficient.PavementWithAsphaltBase;
            Changed();
        }

        private void Changed()
        {
            if (!m_bBulkUpdate)
                Soil();
        }

        protected override ProjectElementBase Cloneme()
        {
            return new LinearCalculationTraffic(this);
        }

        #endregion
    }
}
