/*
 * Checks the top of a foundation section for materials that are listed as not allowed there. The
 * depth checked depends on the stretch's foundation category: 70 for High and 50 for Medium. Low
 * returns true without checking, and any other category throws NotImplementedException. Each
 * offending layer within the depth gets an Error and makes the check return false.
 */
using System;
using System.Collections.Generic;

using ObdeRix.Base;

namespace ObdeRix.Design
{
    public class DesignCheckTopFoundation : DesignCheck
    {
        private List<string> m_sInvalidMateials = new List<string>(new string[] { "SIN", "S00", "S0" });

        /// <summary>
        /// Condición de aplicabilidad del diseño. 
        /// </summary>
        /// <returns>True si le aplica</returns>
        public override bool IsValidFor(CheckType checkType)
        {
            if (checkType == CheckType.Foundation) return true;
            else return false;
        }
        /// <summary>
        /// Realiza la comprobación correspondiente a este diseño que añade mediante errorList.AddError
        /// Directametne ajusta al decisión de cambio de pavimento.
        /// </summary>
        /// <returns>True si el proceso fue correcto</returns>
        public override bool Check()
        {
            bool bValid = true;
            Layer layer;
            double depth = 0.0;
            double minLayerThick;

            switch (((Base.Substretch)m_sectionFoundation.Container).Stretch.FoundationCategory)
            {
                case FoundationCategory.High:
                    {
                        minLayerThick = 70.0;
                        break;
                    }
                case FoundationCategory.Medium:
                    {
                        minLayerThick = 50.0;
                        break;
                    }
                case FoundationCategory.Low:
                    {
                        return bValid;
                    }
                default:
                    {
                        throw new NotImplementedException("No se ha implementado caso para FoundationCategory = " + ((Base.Substretch)m_sectionFoundation.Container).Stretch.FoundationCategory.ToString());

                    }
            }

            this.BeginTopDown(1);
            // A layer is checked whenever it starts shallower than the limit, even if it reaches
            // past it. Example with Medium (50): layers 30, 30 and 20 thick are checked at depths
            // 0 and 30, then depth 60 ends the loop before the third layer.
            while ((layer = NextLayerWhithThick()) != null && depth < minLayerThick)
            {
                // List.Contains compares names exactly, so a name that differs only in case is not
                // flagged.
                if (m_sInvalidMateials.Contains(layer.Material.ShortName))
                {
                    string text = string.Format(Resources.sErrorMaterialNotValidTopFoundation, layer.Material.Name, minLayerThick);
                    bValid = false;
                    ErrorList.AddError(ErrorType.Error, layer.Section, layer, text, true, Resources.sHelpMaterialTopFoundation);
                }
                depth += layer.Thick;
            }

            return bValid;
        }

    }
}
