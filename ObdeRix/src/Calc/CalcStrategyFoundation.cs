using System;

using DaldeVex;
using ObdeRix.Base;

namespace ObdeRix.Calc
{
    /// <summary>
    /// Cálculo del cimiento del firme (sección de un subtramo) bajo una carga circular única, como
    /// en un ensayo de placa. De la deflexión en superficie se obtiene el módulo equivalente del
    /// cimiento, que debe alcanzar el módulo del cimiento de la categoría de explanada del tramo.
    /// </summary>
    [Serializable]
    public class CalcStrategyFoundation : CalcStrategy
    {
        // Carga única (radio en cm y presión en kg/cm²), la del modelo de carga simple del motor.
        private const double c_dblRadius = 14.925;
        private const double c_dblPressure = 5.5;

        private readonly FoundationCategory m_foundationCategory;

        public CalcStrategyFoundation(SubstretchSection section)
            : base(section)
        {
            m_foundationCategory = ((Substretch)section.Container).Stretch.FoundationCategory;
            m_aBousquinetModels = new Bousquinet[1];
        }

        public override Bousquinet ElasticModel
        {
            get { return m_aBousquinetModels[0]; }
        }

        protected override void GenerateCalcModel()
        {
            m_aBousquinetModels[0] = GenerateBousquinet(m_section, LoadingType.Single, 0, c_dblRadius, c_dblPressure, 1, 0.35, true);
            m_aBousquinetModels[0].Name = "Cimiento del Firme - Carga simple";
        }

        protected override void CalculateModels()
        {
            m_aBousquinetModels[0].Calculate();
        }

        /// <summary>
        /// Módulo equivalente de un semiespacio con la misma deflexión bajo el centro de la carga
        /// (placa flexible): E = 2 (1 - ν²) q a / w.
        /// </summary>
        protected override void PostCalc()
        {
            Bousquinet model = m_aBousquinetModels[0];
            double nu = model.Layers[0].PoissonModule;
            double deflection = Math.Abs(model.Tensores[0].Deformacion_W[0, 0]);
            double dblModule = 2 * (1 - nu * nu) * c_dblPressure * c_dblRadius / deflection / 10;

            string sFoundation;
            switch (m_foundationCategory)
            {
                case FoundationCategory.Medium: sFoundation = "CFM"; break;
                case FoundationCategory.High: sFoundation = "CFA"; break;
                default: sFoundation = "CFB"; break;
            }
            Material required = MaterialsFactory.Instance.GetMaterial(sFoundation);
            bool bValid = dblModule >= required.YoungModule;

            string sMessage = string.Format("Módulo equivalente del cimiento: {0:#,##0} MPa. {1}: {2:#,##0} MPa",
                dblModule, required.Name, required.YoungModule);
            m_section.ErrorList.AddError(bValid ? ErrorType.OK : ErrorType.Error, m_section, null,
                bValid ? sMessage : "Cimiento insuficiente. " + sMessage, true, string.Empty);
            m_section.SetCalcValid(bValid, new MessageResultSimple(sMessage));
        }
    }
}
