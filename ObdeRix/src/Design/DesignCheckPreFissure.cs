/*
 * Adds fissure information notices to the layers of an asphalt pavement section, chosen by each
 * layer's short material name and the stretch's traffic category; the check itself always passes.
 */
namespace ObdeRix.Design
{
    using System;

    using ObdeRix.Base;

    class DesignCheckPreFissure : DesignCheck
    {
        public override bool IsValidFor(CheckType checkType)
        {
            return checkType == CheckType.Pavement;
        }

        public override bool Check()
        {
            BeginTopDown(1);
            Layer layer;
            TrafficCategory traffic = (this.m_sectionPavement.Container as AsphaltPavement).Stretch.Traffic.TrafficCategory;
            while ((layer = NextLayer()) != null)
            {
                string matNameShort = layer.Material.ShortName;
                // && binds tighter than ||, so this reads as SC-3 or SC-4 at traffic T2 or lower,
                // or GC at any traffic. SC-3 and SC-4 above T2 get the optional notice below
                // instead. The comparison uses the enum's underlying values.
                if ((matNameShort == "SC-3" || matNameShort == "SC-4") && traffic <= TrafficCategory.T2 || matNameShort == "GC")
                {
                    base.ErrorList.AddError(ErrorType.Information, layer.Section.Container, layer, Resources.sInformationObligatoryFissure, true, Resources.sHelpFissure);
                }
                if (matNameShort == "SC-3" || matNameShort == "SC-4")
                {
                    if (traffic > TrafficCategory.T2)
                        base.ErrorList.AddError(ErrorType.Information, layer.Section.Container, layer, Resources.sInformationOptionalFissure, true, Resources.sHelpFissure);
                }
            }
            return true;
        }
    }
}
