/*
 * Wraps one ApplicationSettingsBase in a process-wide object and exposes reading, writing,
 * creating and encrypting its settings, both directly and as services routed through
 * ServiceManager. CreateInstance must run before Instance is used; it installs or swaps the
 * wrapped settings. Names on the encrypted list are decrypted by GetValue and encrypted by
 * SetValue with the shared m_bEncodingKey. That list lives only in memory and starts empty for
 * each newly wrapped settings object.
 */
using System;
using System.Collections.Generic;

using WELDAVIK.Services;
using IServiceProvider = WELDAVIK.Services.IServiceProvider;
using WELDAVIK.Security;

using System.Configuration;

namespace WELDAVIK.Runtime.Settings
{
    public class ApplicationSettings: IServiceProvider
    {
        /// <summary>
        /// The single instance; only CreateInstance assigns it.
        /// </summary>
        protected static ApplicationSettings me = null;
        protected ApplicationSettingsBase m_appSettings;
        /// <summary>
        /// Names whose stored values are treated as encrypted text; reset to an empty list whenever
        /// CreateInstance installs a settings object.
        /// </summary>
        protected List<String> m_lEncryptedSettings = null;
        byte[] m_bEncodingKey = {0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09, 0x0A, 0x0B, 0x0C, 0x0D, 0x0E, 0x0F, 0x10};

        protected ApplicationSettings()
        {
        }

        public static void CreateInstance(ApplicationSettingsBase settings)
        {
            if (ApplicationSettings.me == null)
            {
                ApplicationSettings.me = new ApplicationSettings();
                ApplicationSettings.me.m_appSettings = settings;
                me.m_lEncryptedSettings = new List<string>();
            }
            else
            {
                // Reference comparison: passing the same settings object again changes nothing and
                // keeps the encrypted list. A different object is announced as a LogInfo request
                // and replaces the current one, discarding earlier SetSettingEncrypted marks.
                if (ApplicationSettings.me.m_appSettings != settings)
                {
                    ServiceManager.ProcessRequest(ServiceType.LogInfo, "Se van a modificar los Settings de la aplicación por: " + settings.SettingsKey);
                    ApplicationSettings.me.m_appSettings = settings;
                    me.m_lEncryptedSettings = new List<string>();
                }
            }
           
        }

        /// <summary>
        /// Throws until CreateInstance has been called at least once.
        /// </summary>
        public static ApplicationSettings Instance
        {
            get
            {
                if (ApplicationSettings.me == null)
                {
                    throw new Exception("Objeto no instanciado");
                }
                return me;
            }
        }

        public ApplicationSettingsBase Settings
        {
            get
            {
                return m_appSettings;
            }
        }

        /// <summary>
        /// Returns null for an unknown name. For a name on the encrypted list, the stored value is
        /// converted to a string and decrypted; if decryption throws, the stored value is returned
        /// unchanged instead.
        /// </summary>
        public Object GetValue(String settingname)
        {
            if (m_appSettings.Properties[settingname] != null)
            {
                if (m_lEncryptedSettings.Contains(settingname))
                {
                    try
                    {
                        return Crypto.DecryptToString(m_appSettings[settingname].ToString(), m_bEncodingKey);
                    }
                    catch
                    {

                    }
                }
                return m_appSettings[settingname];
            }
            else
            {
                return null;
            }
        }

        public SettingsPropertyCollection Properties { get { return m_appSettings.Properties; } }

        /// <summary>
        /// Returns false for an unknown name, or when the final value's runtime type differs from
        /// the property's declared type; otherwise it stores the value and saves all settings at
        /// once. For an encrypted name the value is first encrypted to a string, so only a
        /// String-typed property passes the type check. If encryption throws, the unencrypted value
        /// is checked and stored as given.
        /// </summary>
        public bool SetValue(String settingname, Object newvalue)
        {
            SettingsProperty sp = m_appSettings.Properties[settingname];
            if (sp == null)
            {
                return false;
            }

            if (m_lEncryptedSettings.Contains(settingname))
            {
                try
                {
                    newvalue = Crypto.EncryptToString(newvalue as String, m_bEncodingKey);
                }
                catch
                {

                }

            }
            // The comparison is exact, so a value of a derived type, or an Int32 offered for an
            // Int64 setting, is rejected.
            if (sp.PropertyType != newvalue.GetType())
            {
                return false;
            }
         
            m_appSettings[settingname] = newvalue;
            m_appSettings.Save();
            return true;
        }

        public String Encrypt(String source)
        {
            return Crypto.EncryptToString (source, m_bEncodingKey);
        }
        public String Decrypt(String source)
        {
            return Crypto.DecryptToString (source, m_bEncodingKey);
        }
        /// <summary>
        /// Adds the setting only when the name is unknown, then saves. The new setting uses the
        /// provider found under LocalFileSettingsProvider, takes the given value as its default,
        /// serializes as string and is not read-only. In both cases the value is then written
        /// through SetValue, so an existing setting of another type makes this return false.
        /// </summary>
        public bool Create(String settingname, Object newvalue)
        {
            SettingsProperty newsp = m_appSettings.Properties[settingname];
            if (newsp == null)
            {
                SettingsAttributeDictionary attdict = new SettingsAttributeDictionary();
                newsp =  new SettingsProperty(settingname,
                                             newvalue.GetType(),
                                             m_appSettings.Providers["LocalFileSettingsProvider"],
                                             false,
                                             newvalue,
                                             SettingsSerializeAs.String,
                                             attdict,
                                             false,
                                             false);
                m_appSettings.Properties.Add(newsp);
                m_appSettings.Save();

            }
            return SetValue(settingname, newvalue);
        }

        /// <summary>
        /// Only marks the name and does not rewrite the stored value, so GetValue feeds an already
        /// stored plain value to decryption until SetValue stores it again. Returns false for a
        /// null or empty name, an already marked name, or when no list exists.
        /// </summary>
        public bool SetSettingEncrypted(String settingname)
        {
            if (m_lEncryptedSettings == null || settingname == null || settingname.Length < 1)
            {
                return false;
            }
            if (m_lEncryptedSettings.Contains(settingname))
            {
                return false;
            }
            m_lEncryptedSettings.Add(settingname);
            return true;
        }

        #region IServiceProvider Members

        /// <summary>
        /// Result is set to NoErrors first and overwritten only by the failing branches; unknown
        /// service types get NoProvider and leave Answer untouched.
        /// </summary>
        public void ProcessRequest(Request request)
        {
            request.Result = Request.RequestResult.NoErrors;
            
            switch (request.ServiceType)
            {
                case ServiceType.AppSettingGetValue:
                    if (request.FistInputValueIsString == false)
                    {
                        request.Result = Request.RequestResult.WrongInputValues;
                    }
                    else
                    {
                        request.Answer = GetValue((String)request.InputValues[0]);
                    }
                    break;
                case ServiceType.AppSettingGetListProperties:
                    {
                        request.Answer = Properties;
                    }
                    break;
                case ServiceType.AppSettingSetValue:
                    {
                        if (request.FistInputValueIsString == false || request.InputValues.Length < 2)
                        {
                            request.Result = Request.RequestResult.WrongInputValues;
                        }
                        else
                        {
                            // Answer carries SetValue's boolean, so a request can finish with
                            // NoErrors and still have an Answer of false.
                            request.Answer = SetValue((String)request.InputValues[0], request.InputValues[1]);
                        }
                    }
                    break;
                case ServiceType.AppSettingSetEncrypted:
                    {
                        if (request.FistInputValueIsString == false || request.InputValues.Length < 1)
                        {
                            request.Result = Request.RequestResult.WrongInputValues;
                        }
                        else
                        {
                            request.Answer = SetSettingEncrypted((String)request.InputValues[0]);
                        }
                    }
                    break;
                default:
                    {
                        request.Result = Request.RequestResult.NoProvider;
                    }
                    break;
            }
         }

        /// <summary>
        /// The non-short-circuit &amp; attempts all four registrations and returns true only if
        /// each one succeeded.
        /// </summary>
        public bool RegisterAllServices()
        {
            
            return ServiceManager.registerServiceProvider(ServiceType.AppSettingGetValue, this) &
                   ServiceManager.registerServiceProvider(ServiceType.AppSettingGetListProperties, this) &
                   ServiceManager.registerServiceProvider(ServiceType.AppSettingSetValue, this) &
                   ServiceManager.registerServiceProvider(ServiceType.AppSettingSetEncrypted, this);
        }

        #endregion
    }
}
