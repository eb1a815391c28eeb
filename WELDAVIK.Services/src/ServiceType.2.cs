/*
 * Lists each kind of service a request can ask for. ServiceManager uses these values as dictionary
 * keys, so each value can have at most one provider at a time.
 */
namespace WELDAVIK.Services
{
    public enum ServiceType
    {
        LogError,
        LogWarning,
        LogTrace,
        LogInfo,
        LogDebug,
        MessageError,        
        MessageWarning,
        MessageInfo,
        MessageHelp,
        XmlSettingGetValue,
        XmlSettingConfigFilename,
        AppSettingGetValue,
        AppSettingGetListProperties,
        AppSettingSetValue,
        DatabaseOutput,
        StatusInfo,
        DBExecuteScalar,
        DBExecuteNonQuery,
        SecurityLogin,
        SecurityLogout,
        SecurityAccess,
        CheckLicense

    };
}
