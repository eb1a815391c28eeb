/*
 * Checks an asphalt pavement section by building Bousquinet models, calculating them, and
 * comparing the equivalent axes each layer withstands against the axes the stretch's traffic
 * requires. The constructor reads the thermal zone, required axes, slope and traffic category from
 * the owning stretch and sizes the model array. GenerateCalcModel fills the calculated slots and
 * CalculateModels runs them. PostCalc builds combined models from adherent and sliding pairs,
 * flags thin bituminous layers, then runs CalculateAxis or CalculateAxisMinner. Those loops move
 * m_iCurrentSection, the index ElasticModel reads, before each AlspahltPavementSafetyFactor call,
 * and the smallest layer result decides the section's validity.
 */
using System;

using DaldeVex;
using ObdeRix.Base;
using System.Xml.Serialization;

namespace ObdeRix.Calc {
    [Serializable]
    public class CalcStrategyPavement : CalcStrategy {

        /// <summary>
        /// The section must be an AsphaltSection whose Container is a Pavement, or the casts here
        /// throw.
        /// </summary>
        public CalcStrategyPavement(Section section) : base(section) {
            AsphaltSection pavementSection = (AsphaltSection)section;
            Stretch ownerStretch = ((Pavement)section.Container).Stretch;
            m_termalZone = ownerStretch.ThermalZone;
            m_dblAxis = ownerStretch.Traffic.CalculationAxes;
            m_bSlope = ownerStretch.SlopeStretch;
            m_trafficCategory = ownerStretch.Traffic.TrafficCategory;
            m_abIgnoreCalculateLayer = new bool[m_section.Layers.Count];

            // Array size counts calculated plus combined slots. ZT4 with m_bHasSemiroughtContact
            // needs 9: three adherent seasons, three sliding seasons and three combined. ZT4
            // without it needs 3. Other zones need 3 (adherent, sliding, combined) or 1.
            if (m_termalZone == ThermalZone.ZT4) {
                if (m_bHasSemiroughtContact) {
                    m_aBousquinetModels = new Bousquinet[9];
                } else {
                    m_aBousquinetModels = new Bousquinet[3];
                }
            } else {
                if (m_bHasSemiroughtContact) {
                    m_aBousquinetModels = new Bousquinet[3];
                } else {
                    m_aBousquinetModels = new Bousquinet[1];
                }
            }
        }

        /// <summary>
        /// Returns the model at m_iCurrentSection, so the value depends on which slot the axis
        /// loops last selected.
        /// </summary>
        public override Bousquinet ElasticModel {
            get {
                return m_aBousquinetModels[m_iCurrentSection];
            }
        }

        /// <summary>
        /// Groups consecutive bituminous layers in list order. When a non-bituminous layer closes a
        /// group whose summed Thick is 5 or less, every layer of that group is flagged. Example:
        /// bituminous 3 and 2 then a granular layer sums to 5, so both are flagged; 3 and 3 sums to
        /// 6 and neither is. A run reaching the last layer is never closed and stays unflagged.
        /// </summary>
        private void CheckIgnoreLayers() {
            // Only traffic categories from T3A upward skip thin bituminous layers. For lower
            // categories the ignore flags all stay false.
            if (m_trafficCategory >= TrafficCategory.T3A) {
                int iStartIgnoreIndex = -1;
                bool bLayersGroup = false;
                double dThickGroup = 0;

                for (int i = 0; i < m_section.Layers.Count; i++) {
                    // Each flag is reset inside this branch, so every pass rebuilds the flags from
                    // scratch.
                    m_abIgnoreCalculateLayer[i] = false;
                    if (m_section.Layers[i].Material.BituminousMaterial) {
                        if (!bLayersGroup) {
                            iStartIgnoreIndex = i;
                            bLayersGroup = true;
                            dThickGroup = m_section.Layers[i].Thick;
                        } else {
                            dThickGroup += m_section.Layers[i].Thick;
                        }
                    } else {
                        if (bLayersGroup && dThickGroup <= 5) {
                            for (int j = iStartIgnoreIndex; j < i; j++) {
                                m_abIgnoreCalculateLayer[j] = true;
                            }
                        }
                        dThickGroup = 0;
                        bLayersGroup = false;
                    }
                }
            }
        }

        /// <summary>
        /// Calculo el axis tomando como base el modulo menor de cada seccion
        /// </summary>
        private void CalculateAxis() {
            // With semirough contact the combined model in slot 2 is read; otherwise the single
            // adherent model in slot 0.
            if (m_bHasSemiroughtContact) {
                m_iCurrentSection = 2;
            } else {
                m_iCurrentSection = 0;
            }

            double dblCalculateAxis = 0;
            // Starting at double.MaxValue lets the first eligible layer set the minimum. With no
            // eligible layer it stays MaxValue, and GenerateReport marks the section valid.
            double dblMinAxis = double.MaxValue;
            for (int i = 0; i < m_section.Layers.Count; i++) {
                var layer = m_section.Layers[i];
                if (layer.Material.HasThickness && layer.Material.CalculateAxis && !m_abIgnoreCalculateLayer[i]) {
                    Notification notification;
                    // The notification output is not used.
                    dblCalculateAxis = layer.Material.AlspahltPavementSafetyFactor(out notification);
                    // Each failing layer gets its own error entry, while the minimum still feeds
                    // the single report below.
                    GenerateError(dblCalculateAxis, layer);
                    dblMinAxis = Math.Min(dblMinAxis, dblCalculateAxis);
                }
            }

            GenerateReport(dblMinAxis);
        }

        private void CalculateAxisMinner() {
            int iOffsetSection;
            // Offset 6 targets the three combined seasonal models; offset 0 targets the three
            // adherent ones.
            if (m_bHasSemiroughtContact) {
                iOffsetSection = 6;
            } else {
                iOffsetSection = 0;
            }

            double dblCalculateAxis;
            double dblMinAxis = double.MaxValue;
            for (int i = 0; i < m_section.Layers.Count; i++) {
                var layer = m_section.Layers[i];
                if (layer.Material.HasThickness && layer.Material.CalculateAxis && !m_abIgnoreCalculateLayer[i]) {
                    double[] esFactors = new double[3];
                    for (int j = 0; j < 3; j++) {
                        // Slots j plus offset follow the season order spring/autumn, summer,
                        // winter, as set in GenerateCalcModel and PostCalc.
                        m_iCurrentSection = j + iOffsetSection;
                        Notification notification;
                        esFactors[j] = layer.Material.AlspahltPavementSafetyFactor(out notification);
                    }
                    // Weighted harmonic mean with weights 0.5, 0.25 and 0.25, so the weakest
                    // season dominates. Example: factors 1,000,000, 2,000,000 and 400,000 give 1 /
                    // (5e-7 + 1.25e-7 + 6.25e-7) = 800,000. A zero factor makes its term infinite
                    // and the result 0.
                    dblCalculateAxis = 1 / (0.5 / esFactors[0] + 0.25 / esFactors[1] + 0.25 / esFactors[2]);
                    GenerateError(dblCalculateAxis, layer);
                    dblMinAxis = Math.Min(dblMinAxis, dblCalculateAxis);
                }
            }
            GenerateReport(dblMinAxis);
        }

        /// <summary>
        /// Logs an error only when the value is strictly below the required axes; a value equal to
        /// m_dblAxis passes.
        /// </summary>
        private void GenerateError(double dblCalculateAxis, Layer layer) {
            if (dblCalculateAxis < m_dblAxis) {
                m_section.ErrorList.AddError(ErrorType.Error, m_section.Container, layer,
                    string.Format("Fallo en la capa {0} de la sección {1}. " +
                    "Ejes equivalentes resultantes del cálculo inferiores a los necesarios {2:#,##0} < {3:#,##0}", 
                    layer.Material.Name, m_section.Name, dblCalculateAxis, m_dblAxis), true, string.Empty);
            }
        }

        /// <summary>
        /// The section is valid when the minimum is at least m_dblAxis. Only the valid case adds an
        /// OK entry, because a minimum below m_dblAxis means some layer was already logged by
        /// GenerateError.
        /// </summary>
        private void GenerateReport(double dblMinAxis) {
            bool bIsValid;
            if (dblMinAxis < m_dblAxis) {
                bIsValid = false;
            } else {
                bIsValid = true;
                m_section.ErrorList.AddError(ErrorType.OK, m_section.Container, null,
                    string.Format("Sección válida. Ejes equivalentes resultantes del cálculo: {0:#,##0} > {1:#,##0}", dblMinAxis, m_dblAxis), true, string.Empty);
            }

            // The ratio dblMinAxis / m_dblAxis is the reported factor. Example: 800,000 against
            // 500,000 gives 1.6. Any valid result gives at least 1 when m_dblAxis is positive.
            m_section.SetCalcValid(bIsValid, new MessageResultSafetyFactor(string.Format(Resources.sFormatAxisResult, dblMinAxis),
                                            string.Format(Resources.sFormatAxisCalc, m_dblAxis), dblMinAxis / m_dblAxis));
        }

        /// <summary>
        /// Only calculated slots run here: 6, 3, 2 or 1, matching the slots GenerateCalcModel
        /// fills. The combined slots are built in PostCalc from these pairs.
        /// </summary>
        protected override void CalculateModels() {
            int iCountmodels;
            if (m_termalZone == ThermalZone.ZT4) {
                if (m_bHasSemiroughtContact) {
                    iCountmodels = 6;
                } else {
                    iCountmodels = 3;
                }
            } else {
                if (m_bHasSemiroughtContact) {
                    iCountmodels = 2;
                } else {
                    iCountmodels = 1;
                }
            }

            for (int i = 0; i < iCountmodels; i++) {
                this.m_aBousquinetModels[i].Calculate();
            }
        }

        protected override void GenerateCalcModel() {
            double dblDesignTemp;
            // dblDesignTemp is 0.8 on slope stretches and 1.0 otherwise. The ZT4 seasonal models
            // scale it by 0.5 for summer and 1.5 for winter, so a slope stretch gives 0.8, 0.4 and
            // 1.2.
            if (m_bSlope) {
                dblDesignTemp = 0.8;
            } else {
                dblDesignTemp = 1.0;
            }

            // ZT4 fills slots 0-2 with adherent models, whose last argument is true. With
            // semirough contact it also fills slots 3-5 with the matching sliding models, whose
            // last argument is false. The season order stays the same so PostCalc can pair slot i
            // with slot i+3.
            if (m_termalZone == ThermalZone.ZT4) {
                this.m_aBousquinetModels[0] = GenerateBousquinet(m_section, LoadingType.Double, 37.500, 11.350, 8d, dblDesignTemp, 0.35, true);
                m_aBousquinetModels[0].Name = "Sección de Firme - Primavera/Otoño - Contacto adherente";
                this.m_aBousquinetModels[1] = GenerateBousquinet(m_section, LoadingType.Double, 37.500, 11.350, 8d, 0.5 * dblDesignTemp, 0.35, true);
                m_aBousquinetModels[1].Name = "Sección de Firme - Verano - Contacto adherente";
                this.m_aBousquinetModels[2] = GenerateBousquinet(m_section, LoadingType.Double, 37.500, 11.350, 8d, 1.5 * dblDesignTemp, 0.3, true);
                m_aBousquinetModels[2].Name = "Sección de Firme - Invierno - Contacto adherente";
                if (m_bHasSemiroughtContact) {
                    this.m_aBousquinetModels[3] = GenerateBousquinet(m_section, LoadingType.Double, 37.500, 11.350, 8d, dblDesignTemp, 0.35, false);
                    m_aBousquinetModels[3].Name = "Sección de Firme - Primavera/Otoño - Contacto deslizante";
                    this.m_aBousquinetModels[4] = GenerateBousquinet(m_section, LoadingType.Double, 37.500, 11.350, 8d, 0.5 * dblDesignTemp, 0.35, false);
                    m_aBousquinetModels[4].Name = "Sección de Firme - Verano - Contacto deslizante";
                    this.m_aBousquinetModels[5] = GenerateBousquinet(m_section, LoadingType.Double, 37.500, 11.350, 8d, 1.5 * dblDesignTemp, 0.3, false);
                    m_aBousquinetModels[5].Name = "Sección de Firme - Invierno - Contacto deslizante";
                }
            } else {
                // Other zones use one adherent model in slot 0 and, with semirough contact, one
                // sliding model in slot 1.
                this.m_aBousquinetModels[0] = GenerateBousquinet(m_section, LoadingType.Double, 37.500, 11.350, 8d, dblDesignTemp, 0.35, true);
                m_aBousquinetModels[0].Name = "Sección de Firme - Contacto adherente";
                if (m_bHasSemiroughtContact) {
                    this.m_aBousquinetModels[1] = GenerateBousquinet(m_section, LoadingType.Double, 37.500, 11.350, 8d, dblDesignTemp, 0.35, false);
                    m_aBousquinetModels[1].Name = "Sección de Firme - Contacto deslizante";
                }
            }
        }

        protected override void PostCalc() {
            // Flags must be rebuilt before the axis loops, which skip flagged layers.
            CheckIgnoreLayers();
            if (m_termalZone == ThermalZone.ZT4) {
                if (m_bHasSemiroughtContact) {
                    string[] aszNames ={ "Sección de Firme - Primavera/Otoño - Valores medios", 
                                     "Sección de Firme - Verano - Valores medios", 
                                     "Sección de Firme - Invierno - Valores medios"};

                    for (int i = 0; i < 3; i++) {
                        // Slot i+6 combines the adherent model of a season with its sliding
                        // counterpart at i+3.
                        m_aBousquinetModels[i + 6] = new Bousquinet(m_aBousquinetModels[i], m_aBousquinetModels[i + 3]);
                        m_aBousquinetModels[i + 6].Name = aszNames[i];
                    }
                }
                // ZT4 needs the seasonal weighting; other zones have a single model per contact
                // type.
                CalculateAxisMinner();
            } else {
                if (m_bHasSemiroughtContact) {
                    this.m_aBousquinetModels[2] = new Bousquinet(m_aBousquinetModels[0], m_aBousquinetModels[1]);
                    m_aBousquinetModels[2].Name = "Sección de Firme - Valores medios";
                }
                CalculateAxis();
            }
        }

        #region private attributes

        private ThermalZone m_termalZone;
        /// <summary>
        /// Index into m_aBousquinetModels that ElasticModel reads; the axis loops set it.
        /// </summary>
        private int m_iCurrentSection;

        /// <summary>
        /// Required equivalent axes from the stretch traffic. Every layer result and the minimum
        /// are compared with this value.
        /// </summary>
        private double m_dblAxis;

        private bool m_bSlope;

        private TrafficCategory m_trafficCategory;

        /// <summary>
        /// One flag per layer, sized at construction and indexed in parallel with m_section.Layers.
        /// </summary>
        private bool[] m_abIgnoreCalculateLayer;

        #endregion
    }
}
