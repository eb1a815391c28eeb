/*
 * Foundation check that walks the layers with thickness top down, in adjacent pairs. It warns
 * whenever a layer has a lower YoungModule than the layer directly beneath it. It produces
 * warnings only and always returns true.
 */
using System;
using ObdeRix.Base;

namespace ObdeRix.Design
{
    public class DesignCheckSandwich : DesignCheck
    {
        #region IDesignCheck Members

        public override bool IsValidFor(CheckType checkType)
        {
            if (checkType == CheckType.Foundation)
                return true;
            return false;
        }

        public override bool Check()
        {
            BeginTopDown(1);

            Layer tyTop = NextLayerWhithThick();
            Layer tyNext = NextLayerWhithThick();
            while (tyNext != null)
            {
                if (tyTop.Material.YoungModule < tyNext.Material.YoungModule)
                {
                    string sMessage = String.Format(Resources.sWarningLowerLayerResistance, tyTop.Material.Name, tyNext.Material.Name);
                    // For layers in an AsphaltSection, the warning is attached to the section's
                    // container; otherwise it is attached to the section itself.
                    ErrorList.AddError(ErrorType.Warning,
                        tyTop.Section is AsphaltSection ? tyTop.Section.Container : tyTop.Section, tyTop,
                        sMessage, true,
                        String.Empty);
                }
                // Moving down one layer at a time compares every adjacent pair once.
                tyTop = tyNext;
                tyNext = NextLayerWhithThick();
            }
            return true;
        }

        #endregion
    }
}
