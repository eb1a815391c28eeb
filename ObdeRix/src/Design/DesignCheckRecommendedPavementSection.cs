/*
 * Checks whether a pavement section follows one of the recommended layer sequences. The section is
 * reduced to a token list read top down. Each run of consecutive hot bituminous layers becomes one
 * "MBC" token, and every other layer contributes its short name. The top foundation layer is
 * appended as "F_" plus its short name. The list is compared against the T0-to-T2 sequences and
 * then, as the traffic category passes each threshold, against the later lists. If nothing
 * matches, only a warning is added, and the check always returns true.
 */
using System;
using System.Collections.Generic;
using ObdeRix.Base;

namespace ObdeRix.Design
{
    public class DesignCheckRecommendedPavementSection : DesignCheck
    {
        #region Design members values

        /// <summary>
        /// Layers whose short name is in this list collapse into a single "MBC" token when they are
        /// adjacent.
        /// </summary>
        private List<String> m_sHotBituminousMaterials = new List<string>(new String[] {
            "D","S","G","PA","AM","F","M"});
        /// <summary>
        /// Each inner array is a sequence compared position by position with the start of the token
        /// list.
        /// </summary>
        private String[][] m_asRecT0toT2 = new String[][]{
            new String[]{"MBC","F_S-EST3"},
            new String[]{"MBC","ZA"},
            new String[]{"MBC","SC-4"}};

        private String[][] m_asRecT3A = new String[][]{
            new String[] { "MBC","GE","ZA" },
            new String[] { "MBC","GE","SC-3"},
            new String[] { "MBC","GE", "F_S-EST3" },
            new String[] { "AF","GE","ZA" }};

        private String[][] m_asRecT3B = new String[][]{ new String[]{ "MBC","SC-3"}};

        private String[][] m_asRecT4 = new String[][]{ new String[]{ "AF", "ZA" },
            new String[]{ "AF", "SC-4" },
            new String[]{ "AF", "GE", "ZA" },
            new String[]{ "AF", "GE", "F_ZA" },
            new String[]{ "AF", "GE", "F_ZN" }};

        #endregion
        #region IDesignCheck Members

        public override Boolean IsValidFor(CheckType checkType)
        {
            return checkType == CheckType.Pavement;
        }

        public override bool Check()
        {
            List<String> sSection = new List<string>();
            BeginTopDown(1);
            Layer tyLayer;
            Boolean bHotBituminousRun = false;
            TrafficCategory tyTraffic = ((AsphaltPavement)
                m_sectionPavement.Container).Stretch.Traffic.TrafficCategory;
            // For example, layers S, G, ZA and SC-3 over foundation layer X give the tokens MBC,
            // ZA, SC-3, F_X. A bituminous run found further down becomes another MBC token.
            while ((tyLayer = NextLayer()) != null)
            {
                while (tyLayer != null && m_sHotBituminousMaterials.Contains(tyLayer.Material.ShortName))
                {
                    bHotBituminousRun = true;
                    tyLayer = NextLayer();
                }
                if (bHotBituminousRun == true)
                {
                    sSection.Add("MBC");
                    bHotBituminousRun = false;
                }
                if (tyLayer == null)
                    break;
                sSection.Add(tyLayer.Material.ShortName);
            }
            Layer tyLowerLayer = GetTopFoundationLayer();
            if (tyLowerLayer != null)
            {
                sSection.Add("F_" + tyLowerLayer.Material.ShortName);
            }

            // The T0-to-T2 sequences are tried for every category, so for example a T4B section
            // starting MBC, ZA is accepted. The T3A, T3B and T4 lists are added only above T2, T3A
            // and T3B respectively.
            if (CheckSection(m_asRecT0toT2, sSection))
            {
                return true;
            }
            else
            {
                if (tyTraffic > TrafficCategory.T2)
                {
                    if (CheckSection(m_asRecT3A, sSection))
                    {
                        return true;
                    }
                    else
                    {
                        if (tyTraffic > TrafficCategory.T3A)
                        {
                            if (CheckSection(m_asRecT3B, sSection))
                            {
                                return true;
                            }
                            else
                            {
                                if (tyTraffic > TrafficCategory.T3B)
                                {
                                    if (CheckSection(m_asRecT4, sSection))
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            m_sectionPavement.ErrorList.AddError(ErrorType.Warning,
                m_sectionPavement.Container,
                null,
                Resources.sWarningRecommendedSection,
                true, Resources.sHelpRecommended);
            // The result is always true, so a mismatch never fails the design and shows up only as
            // the warning.
            return true;
        }

        /// <summary>
        /// A recommended sequence matches when each of its entries equals the token at the same
        /// position. Comparison stops once the token list runs out, so a shorter list that agrees
        /// so far counts as a match, and an empty list matches the first sequence.
        /// </summary>
        private bool CheckSection(String[][] recommendedSections, List<string> section)
        {
            foreach (String[] sRecommendedSection in recommendedSections)
            {
                Int32 iCounter = 0;
                Boolean bValid = true;
                foreach (String sRecommendedMaterial in sRecommendedSection)
                {
                    if (section.Count <= iCounter)
                        break;
                    if (sRecommendedMaterial != section[iCounter++])
                    {
                        bValid = false;
                        break;
                    }
                }
                if (bValid == true)
                {
                    return true;
                }
            }
            return false;
        }

        #endregion
    }
}
