/*
 * Checks a pavement section's asphalt layers against minimum-thickness and layer-order rules, and
 * adds errors and warnings to the section's error list. Check walks the layers with NextLayer
 * after BeginTopDown(1). It first sums the leading run of bituminous layers, then sorts the layers
 * below by short name against the concrete-material list. It then derives the required bituminous
 * thickness from the stretch's traffic category and thermal zone, and reports the faults it found.
 */
using System;
using ObdeRix.Base;
using System.Collections.Generic;

namespace ObdeRix.Design
{
	/// <summary>
	/// Gestiona el espesor mínimo de aglomerado asfáltico
	/// </summary>
	public class DesignCheckMinAsphaltThickness : DesignCheck
	{
		#region Metodos
		
		/// <summary>
		/// Only pavement checks use this rule; Foundation and PavementAndFoundation return false.
		/// </summary>
		public override bool IsValidFor (CheckType checkType)
		{
			return checkType==CheckType.Pavement;
		}
		
		public override bool Check ()
		{
			double dPotenceBituminousTotal = 0.0;
			double dLastThickness = 0.0;
			bool bBinderWrong = false;
			Layer lastLayerBinder = null;
			bool bConcreteShortener = false;
			bool bAddPotence = false;
			bool bPreferentTypeS = false;
			
			bool bOk = true;
			
			#region Comprobar firme asfáltico y guiar mensaje errores
			// Stays true only while every layer seen so far is bituminous. The first other layer
			// clears it for good, so bituminous layers further down go to the else branch instead
			// of adding thickness.
			bool bFirstRound = true;
			
			bool bBasisOverMM = false;
			Layer basisOverMM = null;
			bool ZA = false;
			Layer ZN = null;
			
			BeginTopDown(1);
			int numLayers = 0;
			for (Layer layer = NextLayer(); layer!=null; layer = NextLayer())
			{
				string sShortName = layer.Material.ShortName;
				if (layer.Material.BituminousMaterial && bFirstRound != false)
				{
					// Any bituminous layer after the first whose short name is not S triggers the
					// type S preference warning later.
					if (dPotenceBituminousTotal>0 && sShortName != "S") bPreferentTypeS = true;
					if (sShortName == "PA" || sShortName == "M" || sShortName == "F") bBinderWrong = true;
					dPotenceBituminousTotal+=layer.Thick;
					// Keeps only the first bituminous layer that is thinner than the layer
					// directly above it.
					if (dLastThickness>layer.Thick && lastLayerBinder == null) lastLayerBinder = layer;
					dLastThickness = layer.Thick;
					numLayers++;
				}
				else
				{
					if (bFirstRound)
					{
						if (sShortName == "ZA" || sShortName == "ZN")
						{
							// Only the first non-bituminous layer reaches this test. The two
							// errors added here leave bOk unchanged, so Check can still return
							// true.
							if (dPotenceBituminousTotal<10)
								m_sectionPavement.ErrorList.AddError
								(ErrorType.Error, m_sectionPavement.Container, layer, Resources.sErrorMinThicknessOverZ, true, string.Empty);
							if (numLayers<2)
								m_sectionPavement.ErrorList.AddError
								(ErrorType.Error, m_sectionPavement.Container, layer, Resources.sErrorMinLayersOverZ, true, Resources.sHelpRecommended);
						}
					}
					bFirstRound = false;
						
					if (m_lsConcretePavemnetMaterials.Contains(sShortName))
					{
						if (sShortName=="GC") bConcreteShortener = true;
						else
						{
							if (basisOverMM == null) bBasisOverMM = true;
						}
						bAddPotence = true;
					}
					else
					{
						// A ZN layer is kept only if no ZA appeared above it, and only its first
						// occurrence.
						if (sShortName == "ZA") ZA = true;
						else if (sShortName == "ZN" && (!ZA) && (ZN == null)) ZN = layer;
						// A layer outside the concrete list, reached after GC but before any SC-3
						// or SC-4, is kept as the deformable base reported below.
						if (basisOverMM == null && bConcreteShortener)
						{
							if (!bBasisOverMM)
								basisOverMM = layer;
						}
					}
				}
			}
			#endregion
				
			// Thickness limits apply only when an SC-3, SC-4 or GC layer was found.
			if (bAddPotence)
			{
				// espesor mínimo de firmes
				double dPotenceMinimals = 0.0;
				TrafficCategory trafficCategory = ((AsphaltPavement)m_sectionPavement.Container).Stretch.Traffic.TrafficCategory;
				ThermalZone thermalZone = ((AsphaltPavement)m_sectionPavement.Container).Stretch.ThermalZone;
				// Example: outside ZT4 with a category between T1 and T2, the minimum is 12. A PA,
				// M or F layer raises it to 14, so a bituminous total of 13 gets the error.
				// Categories above T2 in enum order keep a minimum of 0, so the thickness error
				// cannot fire.
				if (thermalZone == ThermalZone.ZT4) // Z4
				{
					if (trafficCategory<=ObdeRix.Base.TrafficCategory.T2) dPotenceMinimals = 15; // T1, T2   
				}
				else
				{
					if (trafficCategory<ObdeRix.Base.TrafficCategory.T1) dPotenceMinimals = 15; // T0, T00
					else if (trafficCategory<=ObdeRix.Base.TrafficCategory.T2) dPotenceMinimals = 12; // T1, T2
				}
				
				// añadimos un espesor adicional si existen mezclas de tipo PA, M o F
				if (bBinderWrong && dPotenceMinimals > 0) dPotenceMinimals += 2;
				
				// comprobamos la potencia del firme bituminoso
				if (dPotenceBituminousTotal<dPotenceMinimals)
				{
					m_sectionPavement.ErrorList.AddError(ErrorType.Error, m_sectionPavement.Container, null, string.Format(Resources.sErrorBitominousThickness, dPotenceMinimals), true, Resources.sHelpBitominousThickness);
					bOk = false;
				}
				
				// Bases de Materiales deformables sobre MM
				if (!bBasisOverMM && basisOverMM != null && trafficCategory <= ObdeRix.Base.TrafficCategory.T1)
				{
					m_sectionPavement.ErrorList.AddError(ErrorType.Error, m_sectionPavement.Container, basisOverMM, Resources.sErrorSupportConcrete, true, Resources.sHelpBitominousThickness);
					bOk = false;
				}
				
				// asfáltico tipo S
				if (bPreferentTypeS)
				{
					m_sectionPavement.ErrorList.AddError(ErrorType.Warning, m_sectionPavement.Container, null, Resources.sWarningPreferentTypeS, true, Resources.sHelpPreferenceTypeS);
				}
			}
			
			// capa bituminosa de menor espesor que la superior
			if (lastLayerBinder !=null)
			{
				m_sectionPavement.ErrorList.AddError(ErrorType.Error, m_sectionPavement.Container, lastLayerBinder, Resources.sErrorBitominousLayerThickness, true, Resources.sHelpPavementValidMaterials);
				bOk = false;
			}
			
			// Bases de zahorra natural sin zahorra artificial por encima
			if (ZN != null)
			{
				m_sectionPavement.ErrorList.AddError(ErrorType.Error, m_sectionPavement.Container, ZN, Resources.sErrorZN, true, Resources.sHelpZN);
				bOk = false;
			}
			
			// Warnings do not affect the result. False means at least one error that cleared bOk
			// was added.
			return bOk;
		}
		#endregion
		
		
		#region Privados
		/// <summary>
		/// Lista de materiales para tipo de firme tipo hormigón
		/// </summary>
		private List<string> m_lsConcretePavemnetMaterials = new List<string>(
			new string[] {"SC-3", "SC-4", "GC"}
		);
		#endregion
	}
}
