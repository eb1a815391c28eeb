/*
 * Checks the thickness and make-up of the bituminous run at the top of a pavement section in one
 * top-down pass over its layers. During the walk it sums the run's thickness and counts its
 * layers. It also notes a layer thinner than the one above it, PA, M or F layers, and non-S layers
 * after the first. For the layers beneath the run, it records ZA and ZN layers and the
 * concrete-support materials. After the walk, the required total thickness is chosen from the
 * stretch's traffic category and thermal zone. Errors and a warning go to the section's error
 * list.
 */
using System;
using System.Collections.Generic;
using ObdeRix.Base;

namespace ObdeRix.Design
{
    public class DesignCheckMinAsphaltThickness : DesignCheck
    {
        #region fiels

        /// <summary>
        /// These are the short names treated as concrete support. Finding any of them, at any
        /// depth, sets bSupportConcrete.
        /// </summary>
        List<String> m_lsConcretePavemnetMaterials = new List<string>(new String[] { "SC-3", "SC-4", "GC" });

        #endregion

        #region IDesignCheck Members

        public override bool IsValidFor(CheckType checkType)
        {
            return checkType == CheckType.Pavement;
        }

        public override bool Check()
        {
            // This is the running sum of thicknesses in the top bituminous run. After the walk it
            // is compared with the required minimum.
            Double dMinTotalAsphaltThickness = 0;
            Double dPrevLayerThickness = 0;

            // Set when a non-S bituminous layer follows layers whose thickness already adds up to
            // more than zero.
            Boolean bLayerLowBinderPreference = false;

            Boolean bSupportConcrete = false;
            Boolean bSupportConcreteSC = false;
            Boolean bSupportConcreteGC = false;
            Boolean bPorousOrThinLayer = false;
            // Holds the first non-concrete-support layer found after a GC layer, provided no SC
            // layer was counted before it.
            Layer tySupportConcreteBacklash = null;

            Boolean bZA = false;
            // Holds the first bituminous layer in the run that is thinner than the layer directly
            // above it.
            Layer tyPassSupportBacklash = null;
            // Holds the first ZN layer met while no ZA layer has been seen above it.
            Layer tyZNBacklash = null;

            // Stays true only while every layer so far from the top is bituminous. It is cleared
            // at the first other layer, so the run ends there even if bituminous layers come
            // later.
            Boolean bOk = true;

            BeginTopDown(1);
            Layer tyLayer = NextLayer();
            Int32 iNumLayers = 0;
            while (tyLayer != null)
            {
                string sMaterialName = tyLayer.Material.ShortName;
                if (tyLayer.Material.BituminousMaterial == true &&
                    bOk == true)
                {
                    // For example, with S 5 and then G 8, total thickness is already 5 when G is
                    // reached, and G is not S, so the preference warning is armed.
                    if (dMinTotalAsphaltThickness > 0)
                    {
                        if (sMaterialName != "S")
                        {
                            bLayerLowBinderPreference = true;
                        }
                    }
                    if (sMaterialName == "PA" || sMaterialName == "M" || sMaterialName == "F")
                    {
                        bPorousOrThinLayer = true;
                    }
                    dMinTotalAsphaltThickness += tyLayer.Thick;
                    // For example, with thicknesses 5, 8 and 6, the 6 layer is recorded because
                    // the layer before it is 8. Only the first such layer is kept.
                    if (dPrevLayerThickness > tyLayer.Thick &&
                        tyPassSupportBacklash == null)
                    {
                        tyPassSupportBacklash = tyLayer;
                    }
                    dPrevLayerThickness = tyLayer.Thick;
                    iNumLayers++;
                }
                else
                {
                    if (bOk == true)
                    {
                        // Because bOk is cleared just after this block, these tests apply only to
                        // the first layer directly below the run. For example, a run of 4 + 5 = 9
                        // over ZA is below 10 and reports an error. A run with a single layer also
                        // reports the fewer-than-two error.
                        if (sMaterialName == "ZA" || sMaterialName == "ZN")
                        {
                            if (dMinTotalAsphaltThickness < 10)
                            {
                                m_sectionPavement.ErrorList.AddError(ErrorType.Error,
                                    m_sectionPavement.Container,
                                    tyLayer,
                                    Resources.sErrorMinThicknessOverZ,
                                    true, string.Empty);
                            }
                            if (iNumLayers < 2)
                            {
                                m_sectionPavement.ErrorList.AddError(ErrorType.Error,
                                   m_sectionPavement.Container,
                                   tyLayer,
                                   Resources.sErrorMinLayersOverZ,
                                   true, Resources.sHelpRecommended);
                            }
                        }
                    }
                    bOk = false;
                    // Concrete-support materials are recognised at any depth below the run, not
                    // only directly beneath it.
                    if (m_lsConcretePavemnetMaterials.Contains(sMaterialName))
                    {
                        if (sMaterialName == "GC")
                        {
                            bSupportConcreteGC = true;
                        }
                        else
                            if (tySupportConcreteBacklash == null)
                            {
                                // An SC layer counts only if no gap after a GC layer has yet been
                                // recorded.
                                bSupportConcreteSC = true;
                            }
                        bSupportConcrete = true;
                    }
                    else
                    {
                        // Seeing ZA blocks any later ZN from being recorded. A ZN above the first
                        // ZA is still recorded.
                        if (sMaterialName == "ZA")
                        {
                            bZA = true;
                        }
                        else
                            if (sMaterialName == "ZN" && bZA == false && tyZNBacklash == null)
                            {
                                tyZNBacklash = tyLayer;
                            }

                        // The first non-concrete-support layer after GC is recorded only when no
                        // SC layer was counted first.
                        if (tySupportConcreteBacklash == null)
                        {
                            if (bSupportConcreteGC == true && bSupportConcreteSC == false)
                            {
                                tySupportConcreteBacklash = tyLayer;
                            }
                        }
                    }
                }

                tyLayer = NextLayer();
            }
            Boolean bValid = true;
            // The minimum-thickness rules apply only when some concrete-support material was found
            // below.
            if (bSupportConcrete == true)
            {
                Double dMinDTotalAsphaltThickness = 0;

                // The container is cast to AsphaltPavement, so the section must belong to one.
                // Traffic and thermal zone come from its stretch.
                TrafficCategory tySupportTraffic = ((AsphaltPavement)
                    m_sectionPavement.Container).Stretch.Traffic.TrafficCategory;
                ThermalZone tyZoneTermal = ((AsphaltPavement)
                    m_sectionPavement.Container).Stretch.ThermalZone;

                // In ZT4, T00 to T3B require 15 and T4A and T4B require 0. In other zones, T00 to
                // T1 require 15, T2 to T3B require 12, and T4A and T4B require 0.
                if (tyZoneTermal == ThermalZone.ZT4)
                {
                    if (tySupportTraffic < TrafficCategory.T4A)
                    {
                        dMinDTotalAsphaltThickness = 15;
                    }
                }
                else
                {
                    if (tySupportTraffic < TrafficCategory.T2)
                    {
                        dMinDTotalAsphaltThickness = 15;
                    }
                    else
                        if (tySupportTraffic < TrafficCategory.T4A)
                        {
                            dMinDTotalAsphaltThickness = 12;
                        }
                }
                // A porous or thin layer adds 2 to the required minimum. For example, a
                // requirement of 12 becomes 14, which a total of 13 does not meet.
                if (bPorousOrThinLayer == true && dMinDTotalAsphaltThickness > 0)
                {
                    dMinDTotalAsphaltThickness += 2;
                }
                // A requirement of 0 can never be undercut, so T4A and T4B never report this
                // error.
                if (dMinTotalAsphaltThickness < dMinDTotalAsphaltThickness)
                {
                    m_sectionPavement.ErrorList.AddError(ErrorType.Error,
                            m_sectionPavement.Container,
                            null,
                            String.Format(Resources.sErrorBitominousThickness, dMinDTotalAsphaltThickness),
                            true, Resources.sHelpBitominousThickness);
                    bValid = false;
                }
                // This reports a GC support with a recorded gap and no SC counted, but only for
                // traffic T00 to T2.
                if (bSupportConcreteSC == false &&
                    tySupportConcreteBacklash != null &&
                    tySupportTraffic <= TrafficCategory.T2)
                {
                    m_sectionPavement.ErrorList.AddError(ErrorType.Error,
                        m_sectionPavement.Container,
                        tySupportConcreteBacklash,
                        Resources.sErrorSupportConcrete,
                        true, Resources.sHelpBitominousThickness);
                    bValid = false;
                }
                // This is a warning only and does not change the returned result.
                if (bLayerLowBinderPreference)
                {
                    m_sectionPavement.ErrorList.AddError(ErrorType.Warning,
                            m_sectionPavement.Container,
                            null,
                            Resources.sWarningPreferentTypeS,
                            true, Resources.sHelpPreferenceTypeS);
                }
            }
            // The thinner-layer and ZN findings are reported whether or not concrete support was
            // found.
            if (tyPassSupportBacklash != null)
            {
                m_sectionPavement.ErrorList.AddError(ErrorType.Error,
                   m_sectionPavement.Container,
                   tyPassSupportBacklash,
                   Resources.sErrorBitominousLayerThickness,
                   true, Resources.sHelpPavementValidMaterials);
                bValid = false;
            }
            if (tyZNBacklash != null)
            {
                m_sectionPavement.ErrorList.AddError(ErrorType.Error,
                 m_sectionPavement.Container,
                 tyZNBacklash,
                 Resources.sErrorZN,
                 true, Resources.sHelpZN);
                bValid = false;
            }

            return bValid;
        }

        #endregion
    }
}
