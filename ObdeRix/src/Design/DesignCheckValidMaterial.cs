/*
 * Walks the section's layers top-down and logs an error for each layer whose material ID is -1,
 * returning false if any was found. It applies to every check type, and every offending layer is
 * reported rather than stopping at the first.
 */
using ObdeRix.Base;

namespace ObdeRix.Design
{
    /// <summary>
    /// Flags every layer whose material ID is -1, for every check type.
    /// </summary>
    class DesignCheckValidMaterial : DesignCheck
    {
        #region IDesignCheck Members

        public override bool IsValidFor(CheckType checkType)
        {
            return true;
        }

        public override bool Check()
        {
            BeginTopDown(1);
            bool bValid = true;
            Layer tyLayer;
            while ((tyLayer = NextLayer()) != null)
            {
                if (tyLayer.Material.ID == -1)
                {
                    string sMessage = string.Format(Resources.sErrorInvalidMaterial,
                        tyLayer.Section.Path);
                    // For an asphalt section the error is attached to its container; otherwise it
                    // is attached to the section itself.
                    ErrorList.AddError(ErrorType.Error,
                        tyLayer.Section is AsphaltSection ? tyLayer.Section.Container : tyLayer.Section, tyLayer,
                        sMessage, true,
                        string.Empty);
                    bValid = false;
                }
            }
            return bValid;
        }

        #endregion
    }
}
