/*
 * Raises a warning wherever three consecutive layers, read top-down, share one material ID. It
 * runs only for foundation and pavement checks.
 */
using ObdeRix.Base;


namespace ObdeRix.Design
{
	//
	// Summary:
	//     Comprueba que las capas contiguas no tienen el mismo material
	//
	public class DesignCheckSameMaterial : DesignCheck
	{
        public override bool IsValidFor(CheckType checkType)
		{
            if (checkType == CheckType.Foundation || checkType == CheckType.Pavement)
            {
                return true;
            }
		    return false;
		}
		
		public override bool Check()
		{
			BeginTopDown(1);
			
			Layer layerT = NextLayer();
			Layer layer = NextLayer();
			
			Layer layerP = NextLayer();
			
			// The three-layer window slides down one layer per pass. For example, materials A, A,
			// A, B warn once, on the first layer. With fewer than three layers the loop never
			// runs.
			while (layerT != null && layer != null && layerP != null)
			{
			    if (layerT.Material.ID == layer.Material.ID && layerT.Material.ID == layerP.Material.ID)
				{
                    // The warning attaches to the layer's section when that is a
                    // SubstretchSection, otherwise to the section's container.
                    ErrorList.AddError(ErrorType.Warning, layerT.Section is SubstretchSection ? layerT.Section : layerT.Section.Container, layerT, Resources.sErrorSameMaterial, false, string.Empty);
				}

				layerT = layer;
				layer = layerP;

				layerP = NextLayer();
			}
			// Returns true whatever was found; findings reach callers only through ErrorList.
			return true;
		}
	}
}
