/*
 * Validates the material and thickness of the top pavement layers against tables keyed by the
 * stretch's traffic category. The top layer is always checked. If the second layer is bituminous
 * and so is the third, they are checked as intermediate and bottom layers. If only the second is
 * bituminous, it is checked as the bottom layer. For T3B, T4A and T4B, the intermediate and bottom
 * rules also depend on the top material. Each failure adds an error to that layer's section and
 * makes the check return false.
 */
using ObdeRix.Base;

namespace ObdeRix.Design
{
    public class DesignCheckTopPavement : DesignCheck
    {
        #region IDesignCheck Members

        public override bool IsValidFor(CheckType checkType)
        {
            if (checkType == CheckType.Pavement)
                return true;
            return false;
        }

        public override bool Check()
        {
            BeginTopDown(1);

            bool bValid = true;

            // The container is cast to AsphaltPavement, so the section must belong to one.
            TrafficCategory tyTraffic = ((AsphaltPavement)m_sectionPavement.Container).Stretch.Traffic.TrafficCategory;

            // Three layers are read ahead before any test. The top layer is dereferenced without a
            // null test, so the section needs at least one layer.
            Layer tyTop = NextLayer();
            Layer tyBottom1 = NextLayer();
            Layer tyBottom2 = NextLayer();
            bool bOk = true;
            string sMaterialName = tyTop.Material.ShortName;
            double dThick = tyTop.Thick;
            switch (tyTraffic)
            {
                case TrafficCategory.T00:
                case TrafficCategory.T0:
                case TrafficCategory.T1:
                case TrafficCategory.T2:
                    // Each nested test tries one accepted material and its minimum, and the check
                    // fails only if none matches. For example, under T1 an F top of 3 passes,
                    // while an S top of 5 fails because S needs 6.
                    if (!(sMaterialName == "S" && dThick >= 6))
                        if (!(sMaterialName == "F" && dThick >= 3))
                            if (!(sMaterialName == "M" && dThick >= 3))
                                if (!(sMaterialName == "PA" && dThick >= 4))
                                    bOk = false;
                    break;

                case TrafficCategory.T3A:
                    if (!(sMaterialName == "S" && dThick >= 5))
                        if (!(sMaterialName == "F" && dThick >= 2.5))
                            if (!(sMaterialName == "M" && dThick >= 2.5))
                                if (!(sMaterialName == "PA" && dThick >= 4))
                                    bOk = false;
                    break;

                // Under T3B, D, LB and AF tops are also accepted. PA is not listed, so a PA top
                // fails under T3B at any thickness.
                case TrafficCategory.T3B:
                    if (!(sMaterialName == "S" && dThick >= 5))
                        if (!(sMaterialName == "D" && dThick >= 5))
                            if (!(sMaterialName == "F" && dThick >= 2.5))
                                if (!(sMaterialName == "M" && dThick >= 2.5))
                                if (!(sMaterialName == "LB" && dThick >= 2.5))
                                    if (!(sMaterialName == "AF" && dThick >= 3))
                                        if (!(sMaterialName == "LB" && dThick >= 2.5))
                                            bOk = false;
                    break;

                // Under T4A and T4B, S and D need 4 and AF needs 3. PA, F, M, TS and LB are
                // accepted at any thickness.
                case TrafficCategory.T4A:
                case TrafficCategory.T4B:
                    if (!(sMaterialName == "S" && dThick >= 4))
                        if (!(sMaterialName == "D" && dThick >= 4))
                            if (!(sMaterialName == "AF" && dThick >= 3))
                                if (!(sMaterialName == "PA" ||
                                    sMaterialName == "F" ||
                                    sMaterialName == "M" ||
                                    sMaterialName == "TS" ||
                                    sMaterialName == "LB"))
                                    bOk = false;
                    break;
            }
            if (!bOk)
            {
                bValid = false;
                tyTop.Section.ErrorList.AddError(ErrorType.Error,
                    tyTop.Section.Container,
                    tyTop,
                    string.Format(Resources.sErrorMaterialNotValidTopPavement, sMaterialName, dThick),
                    true,
                    Resources.sHelpPavementValidMaterials);
            }

            // The top name is kept because sMaterialName is reused for the lower layers, while the
            // T3B and T4 rules below are keyed by the top material.
            string sTopMaterialName = sMaterialName;
            // If the second layer is missing or not bituminous, no lower-layer checks run.
            if (tyBottom1 != null && tyBottom1.Material.BituminousMaterial)
            {
                // For example, with D on S on ZA, the third layer is not bituminous. S moves into
                // tyBottom2 and is checked only as the bottom layer, with no intermediate check.
                if (tyBottom2 == null || !tyBottom2.Material.BituminousMaterial)
                {
                    tyBottom2 = tyBottom1;
                    tyBottom1 = null;
                }
                if (tyBottom1 != null)
                {
                    bOk = true;
                    sMaterialName = tyBottom1.Material.ShortName;
                    dThick = tyBottom1.Thick;
                    switch (tyTraffic)
                    {
                        case TrafficCategory.T00:
                        case TrafficCategory.T0:
                        case TrafficCategory.T1:
                        case TrafficCategory.T2:
                            if (!(sMaterialName == "S" && dThick >= 6))
                                if (!(sMaterialName == "AM" && dThick >= 7))
                                    bOk = false;
                            break;

                        case TrafficCategory.T3A:
                            if (!(sMaterialName == "S" && dThick >= 5))
                                if (!(sMaterialName == "AM" && dThick >= 7))
                                    if (!(sMaterialName == "GE" && dThick >= 6))
                                        bOk = false;
                            break;

                        // For T3B, a D, S, F or M top needs D or S of at least 5, or GE of at
                        // least 6. An AF top allows only GE of at least 6. Any other top name
                        // leaves bOk true, so the layer is accepted.
                        case TrafficCategory.T3B:
                            if (sTopMaterialName == "D" || sTopMaterialName == "S" || sTopMaterialName == "F" || sTopMaterialName == "M")
                            {
                                if (!(sMaterialName == "D" && dThick >= 5))
                                    if (!(sMaterialName == "S" && dThick >= 5))
                                        if (!(sMaterialName == "GE" && dThick >= 6))
                                            bOk = false;
                            }
                            if (sTopMaterialName == "AF")
                            {
                                if (!(sMaterialName == "GE" && dThick >= 6))
                                    bOk = false;
                            }
                            break;
                        // As with T3B, a top name not listed in any branch, such as PA, leaves the
                        // intermediate layer accepted.
                        case TrafficCategory.T4A:
                        case TrafficCategory.T4B:
                            if (sTopMaterialName == "D" || sTopMaterialName == "S")
                            {
                                if (!(sMaterialName == "S" && dThick >= 4))
                                    if (!(sMaterialName == "GE" && dThick >= 5))
                                        bOk = false;
                            }
                            if (sTopMaterialName == "AF")
                            {
                                if (!(sMaterialName == "GE" && dThick >= 5))
                                    bOk = false;
                            }
                            if (sTopMaterialName == "F" || sTopMaterialName == "M" || sTopMaterialName == "TS")
                            {
                                if (!(sMaterialName == "D" && dThick >= 5))
                                    if (!(sMaterialName == "S" && dThick >= 5))
                                        if (!(sMaterialName == "GE" && dThick >= 5))
                                            bOk = false;
                            }
                            if (sTopMaterialName == "LB")
                            {
                                if (!(sMaterialName == "AF" && dThick >= 4))
                                    if (!(sMaterialName == "GE" && dThick >= 5))
                                        bOk = false;
                            }
                            break;
                    }
                    if (!bOk)
                    {
                        bValid = false;
                        tyBottom1.Section.ErrorList.AddError(ErrorType.Error,
                            tyBottom1.Section.Container,
                            tyBottom1,
                            string.Format(Resources.sErrorMaterialNotValidMediumPavement, sMaterialName, dThick),
                            true,
                            Resources.sHelpPavementValidMaterials);
                    }
                }
                // tyBottom2 is never null here: it is either the bituminous third layer or the
                // second layer moved down above.
                sMaterialName = tyBottom2.Material.ShortName;
                dThick = tyBottom2.Thick;
                bOk = true;
                switch (tyTraffic)
                {
                    case TrafficCategory.T00:
                    case TrafficCategory.T0:
                    case TrafficCategory.T1:
                    case TrafficCategory.T2:
                        // For example, under T2 a G bottom layer of 6 fails because it needs 7.
                        if (!(sMaterialName == "S" && dThick >= 7))
                            if (!(sMaterialName == "G" && dThick >= 7))
                                if (!(sMaterialName == "AM" && dThick >= 7))
                                    bOk = false;
                        break;

                    case TrafficCategory.T3A:
                        if (!(sMaterialName == "S" && dThick >= 6))
                            if (!(sMaterialName == "GE" && dThick >= 6))
                                if (!(sMaterialName == "AM" && dThick >= 7))
                                    bOk = false;
                        break;

                    // In the bottom-layer T3B rules only D, S and AF tops add conditions, so under
                    // F or M tops any bottom layer passes.
                    case TrafficCategory.T3B:
                        if (sTopMaterialName == "D" || sTopMaterialName == "S")
                        {
                            if (!(sMaterialName == "S" && dThick >= 6))
                                if (!(sMaterialName == "GE" && dThick >= 6))
                                    bOk = false;
                        }
                        if (sTopMaterialName == "AF")
                        {
                            if (!(sMaterialName == "GE" && dThick >= 6))
                                bOk = false;
                        }
                        break;
                    case TrafficCategory.T4A:
                    case TrafficCategory.T4B:
                        if (sTopMaterialName == "D" || sTopMaterialName == "S")
                        {
                            if (!(sMaterialName == "S" && dThick >= 4))
                                if (!(sMaterialName == "GE" && dThick >= 5))
                                    bOk = false;
                        }
                        if (sTopMaterialName == "AF")
                        {
                            if (!(sMaterialName == "GE" && dThick >= 5))
                                bOk = false;
                        }
                        if (sTopMaterialName == "F" || sTopMaterialName == "M" || sTopMaterialName == "TS")
                        {
                            if (!(sMaterialName == "D" && dThick >= 5))
                                if (!(sMaterialName == "S" && dThick >= 5))
                                    if (!(sMaterialName == "GE" && dThick >= 5))
                                        bOk = false;
                        }
                        if (sTopMaterialName == "LB")
                        {
                            if (!(sMaterialName == "AF" && dThick >= 4))
                                if (!(sMaterialName == "GE" && dThick >= 5))
                                    bOk = false;
                        }
                        break;
                }
                if (!bOk)
                {
                    bValid = false;
                    tyBottom2.Section.ErrorList.AddError(ErrorType.Error,
                        tyBottom2.Section.Container,
                        tyBottom2,
                        string.Format(Resources.sErrorMaterialNotValidBottomPavement, sMaterialName, dThick),
                        true,
                        Resources.sHelpPavementValidMaterials);
                }
            }
            // The result is false if any of the up to three checked layers failed, and each
            // failure has already added its own error.
            return bValid;
        }

        #endregion
    }
}
