using ObdeRix.Base;

namespace ObdeRix.Design
{
	/// <summary>
	/// Gestiona que los módulos altos de rigidez sean correctos:
	/// - Se recomienda emplear módulos altos de rigidez en capas delgadas, entre 30 y 100mm. 
	/// - No se emplearán en capas situadas debajo de tongadas de material inadecuado o mejorado. 
	/// - puede ser recomendable evitar su empleo inmediatamente debajo de capas de material de baja resistencia (zahorras, etc.), dados los problemas que podrían ocasionarse en la puesta en obra y compactación
	/// </summary>
	public class DesignCheckHighModuleBase : DesignCheck
	{
		#region Implementación DesignCheck
		public override bool IsValidFor (CheckType checkType)
		{
			return checkType == CheckType.Pavement;
		}
		
		public override bool Check ()
		{
			BeginTopDown(1);
			
			double dPotence = 0.0;
			bool bHighModule = false;
			bool bFirstRoun = true;
			bool bSecondRound = false;
			int nLayers = -1;
			int nActualLayer = 0;
			Layer layerMNI = null;
			
			for (Layer layer = NextLayer(); layer!=null; nActualLayer++, layer = NextLayer())
			{
				// Thickness builds up only over the leading bituminous layers. Once an "AM" layer
				// is found, only the single layer right below it can still be added.
				if (bFirstRoun || (bHighModule && nActualLayer==nLayers+1))
				{
					// si es bituminoso lo añade al espesor total
					if (layer.Material.BituminousMaterial)
					{
						dPotence += layer.Thick;
						// y si es un material de alto módulo comprueba espesores de MNI
						if (layer.Material.ShortName == "AM")
						{
							bHighModule = true;
							nLayers = nActualLayer;
							layerMNI = layer;
							bFirstRoun = false;
						}
						continue;
					}
				}
					
				bFirstRoun = false;
				string sShortName = layer.Material.ShortName;
				// These base materials set the flag wherever they appear among the layers that
				// were not counted as leading bituminous layers.
				if (sShortName=="SC-4" || sShortName == "SC-3" || sShortName == "ZN" || sShortName=="ZA")
				{
					bSecondRound = true;
				}
			}
			
			bool bInadequateMaterial = false;
			if (m_sectionFoundation != null && m_sectionFoundation.Layers.Count>0)
			{
				// Only the last foundation layer is checked for "SIN".
				bInadequateMaterial = (m_sectionFoundation.Layers[m_sectionFoundation.Layers.Count-1].Material.ShortName=="SIN");
			}
			
			if (bHighModule)
			{
				if (bInadequateMaterial)
				{
					ErrorList.AddError (ErrorType.Error, m_sectionPavement.Container, layerMNI, Resources.sErrorHighModiuleOverInadequateSoil, true, Resources.sHelpHighModuleBelowLayer);
					return false;
				}
			}
			
			// The threshold of 15 is in the same units as Layer.Thick.
			if (bHighModule && dPotence < 15)
			{
				if (bSecondRound)
				{
					ErrorList.AddError (ErrorType.Error, m_sectionPavement.Container, layerMNI, Resources.sErrorHighModuleOverDeformableMaterial, true, Resources.sHelpHighModuleBelowLayer);
					return false;
				}
			}
			return true;
		}
		#endregion
		
	}
}
