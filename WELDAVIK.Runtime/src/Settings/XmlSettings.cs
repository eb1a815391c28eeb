/*
 * Loads key/value pairs from an XML file beside the executing assembly into a NameValueCollection
 * held by a lazily created static instance. It answers lookups from that collection directly or as
 * routed service requests, and can write the collection back to the same file. The static fields
 * m_strSettingsFile and m_strAplicacion decide where and what is loaded, so they must be set
 * before first access. Reset discards the loaded instance, so the next access reads the file
 * again.
 */
using System;
using System.Text;

using WELDAVIK.Services;
using IServiceProvider = WELDAVIK.Services.IServiceProvider;

using System.Collections.Specialized;
using System.Reflection;
using System.IO;
using System.Xml;


namespace WELDAVIK.Runtime.Settings
{
    public class XmlSettings: IServiceProvider
    {
        protected static XmlSettings m_ptrMe = null;

        private NameValueCollection m_settings = null;       
        /// <summary>
        /// File name combined with the assembly's directory; a change takes effect at the next
        /// load, for example after Reset.
        /// </summary>
        public static string m_strSettingsFile = "config.xml";
        public static string m_strSettingsPath = null;
        /// <summary>
        /// When set, only root children whose element name equals this value are loaded, and Update
        /// writes elements under that name. When null, every child is loaded and Update writes add
        /// elements.
        /// </summary>
        public static string m_strAplicacion = null;

        public static XmlSettings get()
        {
            if (m_ptrMe == null)
            {
                m_ptrMe = new XmlSettings();
            }

            return m_ptrMe;
        }

        /// <summary>
        /// Computes the path only while m_strSettingsPath is null; once any instance has loaded, it
        /// returns the path the constructor stored.
        /// </summary>
        public static string ConfigFileName
        {
            get
            {
                if (m_strSettingsPath == null)
                {
                    m_strSettingsPath = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);
                    m_strSettingsPath = Path.Combine(m_strSettingsPath, m_strSettingsFile);
                }
                return m_strSettingsPath;
                
            }
        }

        public static void Reset()
        {
            m_ptrMe=null;
        }

        /// <summary>
        /// Returns null for an absent key. For a key that appeared several times,
        /// NameValueCollection returns the values joined by commas, so entries for key a with
        /// values 1 and 2 give "1,2".
        /// </summary>
        public static string GetValue(string key)
        {
            if (m_ptrMe == null)
            {
                m_ptrMe = new XmlSettings();
            }

            return m_ptrMe.m_settings.Get(key);

        }
       /// <summary>
       /// Throws FileNotFoundException before reading anything when the file is missing.
       /// </summary>
       protected XmlSettings()
        {
            m_strSettingsPath = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);
            m_strSettingsPath = Path.Combine(m_strSettingsPath, m_strSettingsFile);

            if (m_strSettingsPath.IndexOf ("file:") >= 0)
            {
                m_strSettingsPath=m_strSettingsPath.Substring (6);
            }
            if (!File.Exists(m_strSettingsPath))
            {
                throw new FileNotFoundException(m_strSettingsPath +
                                      " could not be found.");
            }

            


            XmlDocument doc = new XmlDocument();
            // A null resolver stops the load from fetching external resources such as referenced
            // DTDs.
            doc.XmlResolver = null;
            doc.Load(m_strSettingsPath);
            XmlElement root = doc.DocumentElement;
            XmlNodeList items = root.ChildNodes;
            m_settings = new NameValueCollection();
            // Every selected child must carry both a key attribute and a value attribute.
            foreach (XmlNode entry in items)
            {
                if (m_strAplicacion == null || entry.Name == m_strAplicacion)
                {
                    m_settings.Add(entry.Attributes["key"].Value,
                      entry.Attributes["value"].Value);
                }
           } 
        }

        /// <summary>
        /// Overwrites the file at m_strSettingsPath with a configuration root holding one element
        /// per key. Only what was loaded is written, so when m_strAplicacion is set, elements under
        /// other names are not carried into the new file. A key loaded several times is written
        /// once, with its comma-joined value.
        /// </summary>
        public static void Update()
        {
            if (m_ptrMe == null)
            {
                m_ptrMe = new XmlSettings();
            }
            
            // Creates a text writer.
            XmlTextWriter textWriter = new XmlTextWriter(m_strSettingsPath, Encoding.UTF8);
            // Opens the document.
            textWriter.WriteStartDocument();
            // Writes the root element.
            textWriter.WriteStartElement("configuration");

            for (int i = 0; i < m_ptrMe.m_settings.Count; i++)
            {
                textWriter.WriteStartElement(m_strAplicacion ?? "add");
                textWriter.WriteStartAttribute("key", string.Empty);
                textWriter.WriteString(m_ptrMe.m_settings.GetKey(i));
                textWriter.WriteEndAttribute();

                // Writes the string.
                textWriter.WriteStartAttribute("value",  string.Empty); 
                textWriter.WriteString(m_ptrMe.m_settings.Get(i));
                 textWriter.WriteEndAttribute();
                textWriter.WriteEndElement();
            }
            textWriter.WriteEndElement();
            // Ends the document.
            textWriter.Close();
        }


        #region IServiceProvider Members

        /// <summary>
        /// Explicit interface implementation, so it can be reached only through an IServiceProvider
        /// reference, such as the one registered with ServiceManager.
        /// </summary>
        void IServiceProvider.ProcessRequest(Request request)
        {
            request.Result=Request.RequestResult.NoErrors;

            switch (request.ServiceType)
            {
                case ServiceType.XmlSettingGetValue:
                    if (request.FistInputValueIsString == false)
                    {
                        request.Result = Request.RequestResult.WrongInputValues;
                    }
                    else
                    {
                        request.Answer = XmlSettings.GetValue((String)request.InputValues[0]);
                    }
                    break;
                case ServiceType.XmlSettingConfigFilename:
                    {
                        request.Answer = XmlSettings.ConfigFileName;
                    }
                    break;
                default:
                    request.Result = Request.RequestResult.NoProvider;
                    break;
            }
        }

        public bool RegisterAllServices()
        {
            
            bool res = ServiceManager.registerServiceProvider(ServiceType.XmlSettingGetValue, this);
            res &= ServiceManager.registerServiceProvider(ServiceType.XmlSettingConfigFilename, this);
            return res;
        }

        #endregion
    }
}
