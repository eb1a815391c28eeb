/*
 * Warns about ZN or ZA layers in the pavement section when the foundation's first layer is one of
 * the stabilized soils S-EST1, S-EST2 or S-EST3. It applies to pavement checks with or without
 * foundation, only adds warnings, and always returns true.
 */
using System;

using ObdeRix.Base;

namespace ObdeRix.Design
{
    class DesignCheckSandwichPavement : DesignCheck
    {
        private static string[] s_asStabilizadSoils = new string[] { "S-EST1", "S-EST2", "S-EST3" };
        private static string[] s_asPavementSoils = new string[] { "ZN", "ZA" };
        /// <summary>
        /// Condición de aplicabilidad del diseño. 
        /// </summary>
        /// <returns>True si le aplica</returns>
        public override bool IsValidFor(CheckType checkType)
        {
            if (checkType == CheckType.PavementAndFoundation || checkType == CheckType.Pavement)
                return true;
            else return false;
        }
        /// <summary>
        /// Realiza la comprobación correspondiente a este diseño que añade mediante errorList.AddError
        /// Directametne ajusta al decisión de cambio de pavimento.
        /// </summary>
        /// <returns>True si el proceso fue correcto</returns>
        public override bool Check()
        {
            // Needs a foundation with at least one layer and a pavement section; otherwise nothing
            // is added.
            if (this.m_sectionFoundation != null && this.m_sectionFoundation.Layers.Count > 0 && this.m_sectionPavement != null)
            {
                foreach (string FirstLayerMaterialShortName in s_asStabilizadSoils)
                {
                    // Names are compared case-insensitively through ToLower on both sides. The
                    // pavement must have more than one layer, so a single-layer pavement is never
                    // flagged.
                    if (this.m_sectionFoundation.Layers[0].Material.ShortName.ToLower() == FirstLayerMaterialShortName.ToLower() && this.m_sectionPavement.Layers.Count > 1)
                    {
                        foreach (string PavementLayerMaterialShortName in s_asPavementSoils)
                        {
                            for (int i = 0; i < this.m_sectionPavement.Layers.Count; i++)
                            {
                                if (this.m_sectionPavement.Layers[i].Material.ShortName.ToLower() == PavementLayerMaterialShortName.ToLower())
                                {
                                    // Each matching pavement layer gets its own warning, added to
                                    // the pavement section's ErrorList. Repeat runs add nothing
                                    // new, because ErrorList drops equal notifications.
                                    m_sectionPavement.ErrorList.AddError(ErrorType.Warning, this.m_sectionPavement.Container, this.m_sectionPavement.Layers[i], Resources.sWarningSandwichPavement, true, Resources.sHelpBitominousThickness);
                                }
                            }
                        }
                    }
                }
            }

            return true;
        }
    }
}
