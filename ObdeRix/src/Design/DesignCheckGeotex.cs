using ObdeRix.Base;

namespace ObdeRix.Design
{
    /// <summary>
    /// El geotextil separa dos capas: no puede ser ni la primera ni la última capa del cimiento.
    /// </summary>
    public class DesignCheckGeotex : DesignCheck
    {
        private const int c_iGeotextile = 17;

        public override bool IsValidFor(CheckType checkType)
        {
            return checkType == CheckType.Foundation;
        }

        public override bool Check()
        {
            bool bValid = true;
            BeginTopDown(1);
            Layer layer;
            while ((layer = NextLayer()) != null)
            {
                if (layer.Material.ID == c_iGeotextile && (layer.PreviousLayer == null || layer.NextLayer == null))
                {
                    ErrorList.AddError(ErrorType.Error, layer.Section, layer, Resources.sErrorGeotex, true, Resources.sHelpGeotext);
                    bValid = false;
                }
            }
            return bValid;
        }
    }
}
