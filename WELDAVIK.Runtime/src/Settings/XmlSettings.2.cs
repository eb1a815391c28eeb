/*
 * Reads key/value pairs from an XML file beside the executing assembly into a lazily created
 * singleton, and can write them back. The first call to get, GetValue or Update builds the
 * instance, whose constructor resolves the path, loads the file and fills the collection. Reset
 * drops the instance so the next call reloads from disk. Update rewrites the file from the loaded
 * collection, and the service interface answers GetStlString lookups and GetStlConnection path
 * requests.
 */
using System;
using System.IO;
using System.Collections.Specialized;
using System.Xml;
using System.Reflection;
using WELDAVIK.Services;

namespace WELDAVIK.Runtime.Settings
{
    public class XmlSettings : WELDAVIK.Services.IServiceProvider
    {
        public static String m_strSettingsFile = "config.xml";
        public static String m_strSettingsPath;
        /// <summary>
        /// When set, only root children whose element name equals this value are loaded; when null,
        /// every child of the root is loaded.
        /// </summary>
        public static string m_strAplicacion;
        private NameValueCollection m_settings;

        protected static XmlSettings m_ptrMe = null;

        public static XmlSettings @get()
        {
            if (m_ptrMe == null)
            {
                m_ptrMe = new XmlSettings();
            }
            return m_ptrMe;
        }

        public static String ConfigFileName
        {
            get
            {
                if (m_strSettingsPath == null)
                {
                    // Computed once and cached in the same static field the constructor writes, so
                    // once an instance exists this returns the constructor's path.
                    m_strSettingsPath = Path.GetDirectoryName(
                        Assembly.GetExecutingAssembly().GetName().CodeBase);
                    m_strSettingsPath = m_strSettingsPath + "\\" + m_strSettingsFile;
                }
                return m_strSettingsPath;
            }
        }

        public static void Reset()
        {
            m_ptrMe = null;
        }

        public static String GetValue(String key)
        {
            if (m_ptrMe == null)
            {
                m_ptrMe = new XmlSettings();
            }
            // Returns null when the key is absent; a key added more than once comes back as its
            // values joined by commas.
            return m_ptrMe.m_settings.Get(key);
        }

        // Constructor:
        protected XmlSettings()
        {
            m_strSettingsPath = Path.GetDirectoryName(
                Assembly.GetExecutingAssembly().GetName().CodeBase);
            m_strSettingsPath = m_strSettingsPath + "\\" + m_strSettingsFile;

            // CodeBase is a URI, so the directory can start with a file: prefix; that prefix and
            // the character after it are cut off before the file system checks.
            if (m_strSettingsPath.IndexOf("file:") >= 0)
            {
                m_strSettingsPath = m_strSettingsPath.Substring(6);
            }

            // A missing file makes construction throw, so get, GetValue and Update pass the
            // FileNotFoundException on to their callers.
            if (!File.Exists(m_strSettingsPath))
            {
                throw new FileNotFoundException(m_strSettingsPath + " could not be found.");
            }

            // Load the configuration file
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver set, external references in the document are not fetched while it
            // loads.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(m_strSettingsPath);

            XmlElement Elements = xmlDoc.DocumentElement;
            XmlNodeList ChildNodes = Elements.ChildNodes;

            m_settings = new NameValueCollection();
            foreach (XmlNode ChildNode in ChildNodes)
            {
                if ((m_strAplicacion == null) ||
                    (ChildNode.Name == m_strAplicacion))
                {
                    // Add keeps repeated keys together, so a repeated key builds one comma-joined
                    // value instead of replacing the first.
                    m_settings.Add(
                        ChildNode.Attributes["key"].Value,
                        ChildNode.Attributes["value"].Value);
                }
            }
        }

        public static void Update()
        {
            if (m_ptrMe == null)
            {
                m_ptrMe = new XmlSettings();
            }
            // Recrea el fichero con el NameValueCollection
            XmlTextWriter writer = new XmlTextWriter(m_strSettingsPath, System.Text.Encoding.UTF8);
            writer.WriteStartDocument();
            writer.WriteStartElement("configuration");
            writer.WriteStartElement("appSettings");
            // Writes every key in index order as an add element under configuration/appSettings,
            // replacing the file at the path the constructor resolved.
            for (int i = 0; i < m_ptrMe.m_settings.Count; i++)
            {
                writer.WriteStartElement("add");
                
                writer.WriteStartAttribute("key", String.Empty);
                writer.WriteString(m_ptrMe.m_settings.GetKey(i));
                writer.WriteEndAttribute();
                
                writer.WriteStartAttribute("value", String.Empty);
                writer.WriteString(m_ptrMe.m_settings.Get(i));
                writer.WriteEndAttribute();

                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.Close();
        }

        #region IServiceProvider Members

        void WELDAVIK.Services.IServiceProvider.ProcessRequest(Request request)
        {
            request.Result = Request.RequestResult.rrATTENDING;
            switch (request.ServiceType)
            {
                case ServiceType.GetStlString:
            // Verificación del tipo de parámetros recibidos
                    if ( !request.FistInputValueIsString )
                    {
                        request.Result = Request.RequestResult.rrFAIL;
                        return;
                    }
                    request.Answer = GetValue( (string)request.InputValues[0] );
                    break;
                case ServiceType.GetStlConnection:
                    // Returns the ConfigFileName path without building the instance or reading the
                    // file.
                    request.Answer = ConfigFileName;
                    break;
                default:
                    request.Result = Request.RequestResult.rrNOT_SUPPORTED;
                    break;
            }
        }

        /// <summary>
        /// Attaches this provider to GetStlString alone, though ProcessRequest also handles
        /// GetStlConnection when such a request reaches it.
        /// </summary>
        public bool RegisterAllServices()
        {
            return ( ServiceManager.registerServiceProvider(
                ServiceType.GetStlString, this ) );
        }
        #endregion
    }
}
