/*
 * Flags pavement sections where a PA, F or M layer sits directly on a layer that is not D, S or
 * AM. Layers are read top down with NextLayer and compared in adjacent pairs. Each offending upper
 * layer is reported as an error, and the check returns false if any pair failed.
 */
using ObdeRix.Base;

namespace ObdeRix.Design
{
    public class DesignCheckHighModule : DesignCheck
    {
        #region IDesignCheck Members

        public override bool IsValidFor(CheckType checkType)
        {
            return checkType == CheckType.Pavement;
        }

        public override bool Check()
        {
            BeginTopDown(1);

            bool bValid = true;

            Layer tyLayer1 = NextLayer();
            Layer tyLayer2 = NextLayer();

            // The loop stops once fewer than two layers remain, so a section with a single layer
            // always passes.
            while (tyLayer2 != null && tyLayer1 != null)
            {
                string sMaterialName1 = tyLayer1.Material.ShortName;
                string sMaterialName2 = tyLayer2.Material.ShortName;

                if (sMaterialName1 == "PA" || sMaterialName1 == "F" || sMaterialName1 == "M")
                {
                    if (sMaterialName2 != "D" && sMaterialName2 != "S" && sMaterialName2 != "AM")
                    {
                        ErrorList.AddError(ErrorType.Error,
                            m_sectionPavement.Container,
                            tyLayer1,
                            Resources.sErrorHighModuleBase,
                            true,
                            Resources.sHelpHighModuleBase);
                        bValid = false;
                    }
                }
                // Sliding the pair down by one layer means every adjacent pair is tested exactly
                // once.
                tyLayer1 = tyLayer2;
                tyLayer2 = NextLayer();
            }
            return bValid;
        }

        #endregion
    }
}
