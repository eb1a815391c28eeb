/*
 * For foundations of projects whose pavement type is Concrete, requires the first foundation layer
 * to be valid in the ConcretePavementSupport zone. Otherwise it reports an error against that
 * layer and returns false. Projects with other pavement types always pass.
 */
using System;
using ObdeRix.Base;

namespace ObdeRix.Design
{
    public class DesignCheckValidFirstConcretePavementBaseLayer : DesignCheck
    {
        #region IDesignCheck Members

        public override Boolean IsValidFor(CheckType checkType)
        {
            if (checkType == CheckType.Foundation)
                return true;
            return false;
        }

        public override bool Check()
        {
            // The container must be a Substretch. Because && short-circuits, Layers[0] is read
            // only for concrete projects, so those foundations need at least one layer.
            if (((Substretch)m_sectionFoundation.Container).Stretch.Project.PavementType == ObdeRix.Base.PavementType.Concrete &&
                m_sectionFoundation.Layers[0].Material.ValidInZone(LayerZone.ConcretePavementSupport) == false)
            {
                ErrorList.AddError(ErrorType.Error,
                        m_sectionFoundation, m_sectionFoundation.Layers[0],
                        string.Format(Resources.sErrorMaterialNotValidFoundationConcrete,
                       m_sectionFoundation.Layers[0].Material.Name),
                        true,
                        Resources.sHelpDifferentMaterialConcrete);
                return false;
            }
            return true;
        }
        #endregion
    }
}
