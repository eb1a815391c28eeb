/*
 * Adds a warning for each non-last layer with thickness whose material short name is in a fixed
 * list and whose thickness is not a whole multiple of 5. It runs for foundation and pavement
 * checks and always returns true.
 */
using ObdeRix.Base;

namespace ObdeRix.Design
{
    public class DesignCheckThickness : DesignCheck
    {
        private string[] m_aGrainyMaterial = new string[] { "SIN", "S00", "S0", "S1", "S2", "S3", "S4", "ZN", "ZA" };

        public DesignCheckThickness()
        {
        }

        public override bool IsValidFor(CheckType checkType)
        {
            return  checkType==CheckType.Foundation || 
                    checkType==CheckType.Pavement;
        }

        public override bool Check()
        {
            BeginTopDown(1);

            Layer layer;
            while ((layer = NextLayer()) != null)
            {
                if (layer.Material.HasThickness && !layer.IsLast)
                {
                    string code = layer.Material.ShortName;
                    foreach (string s in m_aGrainyMaterial)
                    {
                        // Truncation test: 22.5 gives (int)4.5 × 5 = 20, which differs, so it
                        // warns; 25 gives 25 and passes.
                        if (code == s && (int)(layer.Thick / 5) * 5 != layer.Thick)
                        {
                            // The warning attaches to the section when it is a SubstretchSection,
                            // otherwise to that section's container.
                            ErrorList.AddError(ErrorType.Warning, layer.Section is SubstretchSection ? layer.Section : layer.Section.Container, layer, Resources.sWarningThicknessMultiple5, true, "");
                        }
                    }
                }
            }
            return true;
        }
    }
}
