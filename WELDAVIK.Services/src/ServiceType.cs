/*
 * Names the services that requests are routed by. Each value is used as a key in ServiceManager's
 * provider table.
 */
namespace WELDAVIK.Services
{
    public enum ServiceType
    {
        /// <summary>
        /// No member has an explicit value, so LogError is 0, LogWarning is 1 and so on. Inserting
        /// or reordering members shifts the number of every member after it, which matters wherever
        /// the numeric value is stored or compared.
        /// </summary>
        LogError
        , LogWarning
        , LogTrace
        , LogInfo
        , LogDebug
        , MessageError
        , MessageWarning
        , MessageInfo
        , MessageHelp
        , MessageList
        , XmlSettingGetValue    // WELDAVIK_XmlSettings-
        , XmlSettingConfigFilename
        , AppSettingGetValue
        , AppSettingGetListProperties
        , AppSettingSetValue  // WELDAVIK_AppSettings
        , AppSettingSetEncrypted
        , DatabaseOutput // to the database App provider
        , StatusInfo   // to the status bar
        , StatusState // the status shown (GTKEventDealer)
        , DBExecuteScalar
        , DBExecuteNonQuery
        , DBGetTable
        , DBGetDBType
        , DBExistsTable // BD_WELDAVIK_DataBase
        , DBGetDateTimeFormat
        , DBConvertDateTimeToString //(System.DateTime)
        , UserLogin
        , UserLogout, UserAccess
        , UserGet
        , UserSet
        , CheckLicense // checks to valid license
        , GTKDBAppSettingsGetValues
        , GTKDBSettingsGetValues
        , GTKDBSettingsAddValue
        , GTKDBSettingsUpdateValue
        , GTKDBSettingsDelete
        , DBLogError, DBLogWarning, DBLogTrace, DBLogInfo, DBLogDebug
        , DBLogException
        , GTKTaxiGetAllTags
        , GTKTaxiGetItemsByTag
        , GTKTaxiGetTagsByItem
        , GTKTaxiAddItemTag
        , GTKTaxiDelItemTag
        , GTKTaxiAddTag
        , GTKTaxiDelTag
        , GTKExceptionAdd
        , GTKExceptionGetAll
        , GTKExceptionUpdateControl
    }
}
