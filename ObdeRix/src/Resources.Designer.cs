namespace ObdeRix {
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((object.ReferenceEquals(resourceMan, null))) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ObdeRix.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string sCalc_BottomSideLayer {
            get {
                return ResourceManager.GetString("sCalc_BottomSideLayer", resourceCulture);
            }
        }
        
        internal static string sCalc_TopSideLayer {
            get {
                return ResourceManager.GetString("sCalc_TopSideLayer", resourceCulture);
            }
        }
        
        internal static string sDescription_KPoints {
            get {
                return ResourceManager.GetString("sDescription_KPoints", resourceCulture);
            }
        }
        
        internal static string sEndKPLowerThanStartKP {
            get {
                return ResourceManager.GetString("sEndKPLowerThanStartKP", resourceCulture);
            }
        }
        
        internal static string sError_DifferentMaterial {
            get {
                return ResourceManager.GetString("sError_DifferentMaterial", resourceCulture);
            }
        }
        
        internal static string sErrorBitominousLayerThickness {
            get {
                return ResourceManager.GetString("sErrorBitominousLayerThickness", resourceCulture);
            }
        }
        
        internal static string sErrorBitominousThickness {
            get {
                return ResourceManager.GetString("sErrorBitominousThickness", resourceCulture);
            }
        }
        
        internal static string sErrorGeotex {
            get {
                return ResourceManager.GetString("sErrorGeotex", resourceCulture);
            }
        }
        
        internal static string sErrorHighModiuleOverInadequateSoil {
            get {
                return ResourceManager.GetString("sErrorHighModiuleOverInadequateSoil", resourceCulture);
            }
        }
        
        internal static string sErrorHighModuleBase {
            get {
                return ResourceManager.GetString("sErrorHighModuleBase", resourceCulture);
            }
        }
        
        internal static string sErrorHighModuleOverDeformableMaterial {
            get {
                return ResourceManager.GetString("sErrorHighModuleOverDeformableMaterial", resourceCulture);
            }
        }
        
        internal static string sErrorInvalidMaterial {
            get {
                return ResourceManager.GetString("sErrorInvalidMaterial", resourceCulture);
            }
        }
        
        internal static string sErrorMaterialNotValidBottomPavement {
            get {
                return ResourceManager.GetString("sErrorMaterialNotValidBottomPavement", resourceCulture);
            }
        }
        
        internal static string sErrorMaterialNotValidFoundationConcrete {
            get {
                return ResourceManager.GetString("sErrorMaterialNotValidFoundationConcrete", resourceCulture);
            }
        }
        
        internal static string sErrorMaterialNotValidMediumPavement {
            get {
                return ResourceManager.GetString("sErrorMaterialNotValidMediumPavement", resourceCulture);
            }
        }
        
        internal static string sErrorMaterialNotValidTopFoundation {
            get {
                return ResourceManager.GetString("sErrorMaterialNotValidTopFoundation", resourceCulture);
            }
        }
        
        internal static string sErrorMaterialNotValidTopPavement {
            get {
                return ResourceManager.GetString("sErrorMaterialNotValidTopPavement", resourceCulture);
            }
        }
        
        internal static string sErrorMaximunLayers {
            get {
                return ResourceManager.GetString("sErrorMaximunLayers", resourceCulture);
            }
        }
        
        internal static string sErrorMinimumLayers {
            get {
                return ResourceManager.GetString("sErrorMinimumLayers", resourceCulture);
            }
        }
        
        internal static string sErrorMinLayersOverZ {
            get {
                return ResourceManager.GetString("sErrorMinLayersOverZ", resourceCulture);
            }
        }
        
        internal static string sErrorMinThicknessOverZ {
            get {
                return ResourceManager.GetString("sErrorMinThicknessOverZ", resourceCulture);
            }
        }
        
        internal static string sErrorPKStretchNoCorrelate {
            get {
                return ResourceManager.GetString("sErrorPKStretchNoCorrelate", resourceCulture);
            }
        }
        
        internal static string sErrorSameMaterial {
            get {
                return ResourceManager.GetString("sErrorSameMaterial", resourceCulture);
            }
        }
        
        internal static string sErrorSupportConcrete {
            get {
                return ResourceManager.GetString("sErrorSupportConcrete", resourceCulture);
            }
        }
        
        internal static string sErrorZN {
            get {
                return ResourceManager.GetString("sErrorZN", resourceCulture);
            }
        }
        
        internal static string sFormat_KPoint {
            get {
                return ResourceManager.GetString("sFormat_KPoint", resourceCulture);
            }
        }
        
        internal static string sFormatAxisCalc {
            get {
                return ResourceManager.GetString("sFormatAxisCalc", resourceCulture);
            }
        }
        
        internal static string sFormatAxisResult {
            get {
                return ResourceManager.GetString("sFormatAxisResult", resourceCulture);
            }
        }
        
        internal static string sHelpBitominousThickness {
            get {
                return ResourceManager.GetString("sHelpBitominousThickness", resourceCulture);
            }
        }
        
        internal static string sHelpDifferentMaterialConcrete {
            get {
                return ResourceManager.GetString("sHelpDifferentMaterialConcrete", resourceCulture);
            }
        }
        
        internal static string sHelpFissure {
            get {
                return ResourceManager.GetString("sHelpFissure", resourceCulture);
            }
        }
        
        internal static string sHelpGeotext {
            get {
                return ResourceManager.GetString("sHelpGeotext", resourceCulture);
            }
        }
        
        internal static string sHelpHighModuleBase {
            get {
                return ResourceManager.GetString("sHelpHighModuleBase", resourceCulture);
            }
        }
        
        internal static string sHelpHighModuleBelowLayer {
            get {
                return ResourceManager.GetString("sHelpHighModuleBelowLayer", resourceCulture);
            }
        }
        
        internal static string sHelpMaterialTopFoundation {
            get {
                return ResourceManager.GetString("sHelpMaterialTopFoundation", resourceCulture);
            }
        }
        
        internal static string sHelpPavementValidMaterials {
            get {
                return ResourceManager.GetString("sHelpPavementValidMaterials", resourceCulture);
            }
        }
        
        internal static string sHelpPreferenceTypeS {
            get {
                return ResourceManager.GetString("sHelpPreferenceTypeS", resourceCulture);
            }
        }
        
        internal static string sHelpRecommended {
            get {
                return ResourceManager.GetString("sHelpRecommended", resourceCulture);
            }
        }
        
        internal static string sHelpSubstretchTooSort {
            get {
                return ResourceManager.GetString("sHelpSubstretchTooSort", resourceCulture);
            }
        }
        
        internal static string sHelpZN {
            get {
                return ResourceManager.GetString("sHelpZN", resourceCulture);
            }
        }
        
        internal static string sInformationObligatoryFissure {
            get {
                return ResourceManager.GetString("sInformationObligatoryFissure", resourceCulture);
            }
        }
        
        internal static string sInformationOptionalFissure {
            get {
                return ResourceManager.GetString("sInformationOptionalFissure", resourceCulture);
            }
        }
        
        internal static string sInvalidMaterialDocumentation {
            get {
                return ResourceManager.GetString("sInvalidMaterialDocumentation", resourceCulture);
            }
        }
        
        internal static string sInvalidMaterialName {
            get {
                return ResourceManager.GetString("sInvalidMaterialName", resourceCulture);
            }
        }
        
        internal static string sInvalidMaterialShortname {
            get {
                return ResourceManager.GetString("sInvalidMaterialShortname", resourceCulture);
            }
        }
        
        internal static string sName_AsphaltPavement {
            get {
                return ResourceManager.GetString("sName_AsphaltPavement", resourceCulture);
            }
        }
        
        internal static string sName_ConcretePavement {
            get {
                return ResourceManager.GetString("sName_ConcretePavement", resourceCulture);
            }
        }
        
        internal static string sName_EnbankmentCore {
            get {
                return ResourceManager.GetString("sName_EnbankmentCore", resourceCulture);
            }
        }
        
        internal static string sName_GroundEnhacement {
            get {
                return ResourceManager.GetString("sName_GroundEnhacement", resourceCulture);
            }
        }
        
        internal static string sName_LinearCalculationTraffic {
            get {
                return ResourceManager.GetString("sName_LinearCalculationTraffic", resourceCulture);
            }
        }
        
        internal static string sName_NaturalGround {
            get {
                return ResourceManager.GetString("sName_NaturalGround", resourceCulture);
            }
        }
        
        internal static string sName_Project {
            get {
                return ResourceManager.GetString("sName_Project", resourceCulture);
            }
        }
        
        internal static string sName_Section {
            get {
                return ResourceManager.GetString("sName_Section", resourceCulture);
            }
        }
        
        internal static string sName_Stretch {
            get {
                return ResourceManager.GetString("sName_Stretch", resourceCulture);
            }
        }
        
        internal static string sName_Substretch {
            get {
                return ResourceManager.GetString("sName_Substretch", resourceCulture);
            }
        }
        
        internal static string sName_Thickness {
            get {
                return ResourceManager.GetString("sName_Thickness", resourceCulture);
            }
        }
        
        internal static string sPathStructure {
            get {
                return ResourceManager.GetString("sPathStructure", resourceCulture);
            }
        }
        
        internal static string sSubstretchTooShort {
            get {
                return ResourceManager.GetString("sSubstretchTooShort", resourceCulture);
            }
        }
        
        internal static string String1 {
            get {
                return ResourceManager.GetString("String1", resourceCulture);
            }
        }
        
        internal static string sWarningLowerLayerResistance {
            get {
                return ResourceManager.GetString("sWarningLowerLayerResistance", resourceCulture);
            }
        }
        
        internal static string sWarningPreferentTypeS {
            get {
                return ResourceManager.GetString("sWarningPreferentTypeS", resourceCulture);
            }
        }
        
        internal static string sWarningRecommendedSection {
            get {
                return ResourceManager.GetString("sWarningRecommendedSection", resourceCulture);
            }
        }
        
        internal static string sWarningSandwichPavement {
            get {
                return ResourceManager.GetString("sWarningSandwichPavement", resourceCulture);
            }
        }
        
        internal static string sWarningThicknessMultiple5 {
            get {
                return ResourceManager.GetString("sWarningThicknessMultiple5", resourceCulture);
            }
        }
    }
}
