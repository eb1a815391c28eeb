/*
 * Describes one product release and maps it to a single XML element, version, whose attributes
 * carry the creation time, name, code, version code, url and signature. The version is kept as
 * three integers that the versionCode attribute formats on read and parses on write, so XML
 * deserialization goes through the same parsing and can fail there. GetHash digests every field
 * except Sign, so the signature can travel in the same object and XML as the data it covers.
 */
using System;
using System.Xml.Serialization;
using System.Text;
using System.Security.Cryptography;

namespace WELDAVIK.Deployment
{
    [XmlRoot("version")]
    public class ProductVersion
    {
        private string m_sProductName;
        private string m_sProductCode;
        private string m_sUrl;
        private int m_iMayor;
        private int m_iMinor;
        private int m_iRevision;
        private string m_sSign;
        private DateTime m_dtCreation;

        [XmlAttribute("creation")]
        public System.DateTime Creation
        {
                get { return m_dtCreation; }
                set { m_dtCreation= value; }
        }
        /// <summary>
        /// Nombre del producto
        /// </summary>
        [XmlAttribute("productName")]
        public string ProductName
        {
            get { return m_sProductName; }
            set { m_sProductName= value; }
        }

        [XmlAttribute("productCode")]
        public string ProductCode
        {
            get { return m_sProductCode; }
            set { m_sProductCode= value; }
        }
        /// <summary>
        /// Reads as the three integers joined by dots and writes through GetVersion, so a round
        /// trip normalizes the text: "01.2.3" is stored as 1, 2, 3 and read back as "1.2.3", and
        /// both hash the same.
        /// </summary>
        [XmlAttribute("versionCode")]
        public string VersionCode
        {
            get
            {
                    return string.Format("{0}.{1}.{2}", m_iMayor, m_iMinor, m_iRevision);
            }

            set
            {
                GetVersion(value);
            }
        }
        [XmlAttribute("url")]
        public string Url
        {
            get { return m_sUrl; }
            set { m_sUrl= value; }
        }
        [XmlAttribute("sign")]
        public string Sign
        {
            get { return m_sSign; }
            set { m_sSign= value; }
        }

        public ProductVersion()
        {

        }

        public byte[] GetHash()
        {
            return GetHash(m_sProductName,
                     m_sProductCode,
                     m_iMayor, m_iMinor, m_iRevision,
                     m_sUrl, m_dtCreation);
        }

        /// <summary>
        /// Needs exactly three dot-separated parts that int.TryParse accepts, assigned in order to
        /// major, minor and revision; "1.2" or "1.x.3" throws, and a bad later part leaves earlier
        /// fields already changed.
        /// </summary>
        private void GetVersion(string version)
        {
            string[] arr= version.Split('.');
            if (arr.Length != 3)
                throw new Exception("Código de versión incorrecto");
            int i= 0;
            int ver;
            foreach (string s in arr)
            {
                if ( !int.TryParse(s, out ver) )
                    throw new Exception("Código de versión incorrecto");
                switch (i++)
                {
                    case 0:
                        m_iMayor= ver;
                        break;
                    case 1:
                        m_iMinor= ver;
                        break;
                    case 2:
                        m_iRevision= ver;
                        break;
                }
            }
        }

        private byte[] GetHash(string productName, 
                                string productCode,
                                int mayor,
                                int minor,
                                int revision, 
                                string url, 
                                DateTime creation)
        {
            // Joins name, code, url, version and creation in that order, which is not the
            // parameter order, with creation in the "s" pattern (whole seconds, no time zone); for
            // name "App", code "P1", url "u" and version 1.2.3 the text begins "App/P1/u/1.2.3/".
            // Signer and verifier must build this same text, so changing its order or format
            // invalidates every existing signature.
            string sMsg= string.Format("{0}/{1}/{2}/{3}.{4}.{5}/{6:s}",
                productName,
                productCode,
                url,
                mayor, minor, revision, 
                creation);
            byte[] signBytes= 
                Encoding.UTF8.GetBytes(sMsg);
            // Con el algoritmo SHA1 el hash es de 20 bytes.
            SHA1 sha1= new SHA1CryptoServiceProvider();
            return sha1.ComputeHash(signBytes);
        }
    }
}
