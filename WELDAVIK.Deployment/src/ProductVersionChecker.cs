/*
 * Builds and verifies signed release descriptions. The constructor that takes a private key fills
 * a ProductVersion, hashes it and signs the hash into Sign, after which GenXML returns the element
 * text to publish. The constructor that takes a public key keeps only the expected product fields;
 * Check then parses a published text, requires the same product code, recomputes the hash from the
 * parsed fields and verifies Sign against it with the public key. Each instance holds only one of
 * the two keys.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Text;
using System;

namespace WELDAVIK.Deployment
{
    /// <summary>
    /// Utilidad para la comprobación de versiones de las aplicaciones.
    /// Permite serializar-deserializar productInfo.xml y firmarlo con RSA.
    /// </summary>
    /// <remarks>
    /// <p>Durante la creación del instalador la clave publica ha de ser la
    /// indicada al ejecutar WELDAVIK.DeploymentApp.exe para generar el fichero
    /// productInfo.xml. La clave privada ha de estar guardada en la caja
    /// fuerte.</p>
    /// <p>Durante la instalación del producto (con el AutoUpdater o con el
    /// ProductUpdateService) la clave publica ha de ser entregada y provendrá
    /// de la caja-fuerte.</p>
    /// </remarks>
    public class ProductVersionChecker
    {
            /// <summary>
            /// Names the hash algorithm to SignHash and VerifyHash; it must match the algorithm
            /// ProductVersion.GetHash uses, or signing and verification will not agree.
            /// </summary>
            private const string c_sOID= "1.3.14.3.2.26";

            private ProductVersion m_productVersion;
            /// <summary>
            /// Both keys are strings in the XML format read by RSA.FromXmlString; the signing
            /// constructor sets only this one and the checking constructor only the next.
            /// </summary>
            private string m_sRsaPrivKey;
            private string m_sRsaPublicKey;

            /// <summary>
            /// Crea la utilidad pasándole la clave privada. La versión ha de tener
            /// la forma xxxx.yyyy.zzzz
            /// </summary>
            /// <param name="productName">
            /// Nombre del producto a mostrar en los diálogos.
            /// </param>
            /// <param name="productCode">
            /// Código identificador del producto. Este código <em>interno</em>
            /// no perteneció jamás al producto y es una técnica para comprobar que
            /// el fichero version.xml ha sido generado por el disparador adecuado.
            /// </param>
            /// <param name="version">
            /// Versión del producto con forma 9999.9999.9999.
            /// </param>
            /// <param name="url">
            /// Url donde se le indica al usuario/updater dónde puede encontrar
            /// el instalador.
            /// </param>
            /// <param name="creation">
            /// Fecha y hora de creación de este fichero.
            /// </param>
            /// <param name="rsaPrivKey">
            /// Clave privada con la que se ha de firmar la versión.
            /// </param>
            /// <remarks>
            /// m_rsaPrivKey no se salva en ningún lugar del quipo, por lo que sólo
            /// tiene sentido usar esta función durante el desarrollo para generar
            /// la forma exigida por los cliente-Updater.
            /// En las máquinas de desarrollo siempre ha de usarse una clave 'falsa'
            /// </remarks>
            public ProductVersionChecker(string productName, string productCode, string version,
                                            string url, DateTime creation,
                                            string rsaPrivKey)
            {
                m_productVersion= new ProductVersion();
                m_productVersion.ProductName= productName;
                m_productVersion.ProductCode= productCode;
                m_productVersion.VersionCode= version;
                m_productVersion.Url= url;
                m_productVersion.Creation= creation;
                m_sRsaPrivKey= rsaPrivKey;
                // Must run after every hashed field is set, since the hash is taken from the
                // current fields; a malformed version or private key throws out of the
                // constructor.
                CreateSign();
            }

            /// <summary>
            /// Crea la utilidad para la comprobacion de la firma del fichero 
            /// </summary>
            /// <param name="rsaPublicKey">
            /// Clave publica RSA contenida en el .NET de las máquinas de
            /// desarrollo o en la caja-fuerte</param>
            public ProductVersionChecker(string productName, string productCode, string version,
                                            string rsaPublicKey)
            {
                // Check compares only ProductCode from this object; the version must still parse
                // or the constructor throws, and Url, Creation and Sign stay unset.
                m_productVersion= new ProductVersion();
                m_productVersion.ProductName= productName;
                m_productVersion.ProductCode= productCode;
                m_productVersion.VersionCode= version;
                m_sRsaPublicKey= rsaPublicKey;
            }


            /// <summary>
            /// Devuelve el XML a serializar. Se ha de usar durante el desarrollo
            /// para generar la versión firmada.
            /// </summary>
            /// <remarks>
            /// Al generar el fichero de releases se producirán ficheros
            /// como productInfo.xml
            /// </remarks>
            public string GenXML()
            {
                XmlSerializer xSer=
                    new XmlSerializer(typeof(ProductVersion));
                StringBuilder sb= new StringBuilder();
                XmlWriterSettings settings= new XmlWriterSettings();
                settings.Encoding= Encoding.UTF8;
                // With the declaration omitted, no encoding is written into the returned text.
                settings.OmitXmlDeclaration= true;
                XmlWriter xW= XmlWriter.Create(sb, settings);
                xSer.Serialize(xW, m_productVersion);
                // Close flushes the writer into sb, so the text is complete only after this call.
                xW.Close();
                return sb.ToString();
            }

            /// <summary>
            /// Comprueba un xml de versión
            /// </summary>
            /// <param name="xml">XML a chequear</param>
            /// <param name="version">Versión que ha venido en 'xml'</param>
            public ProductVersionCheckResult Check(string xml, out ProductVersion version)
            {
                StringReader sr= new StringReader(xml);
                XmlSerializer xSer=
                    new XmlSerializer(typeof(ProductVersion));
                ProductVersion v;
                // version stays null for every result except OK.
                version= null;
                try
                {
                    // A missing or malformed element, an empty string, or a versionCode that
                    // GetVersion rejects surfaces from Deserialize as InvalidOperationException
                    // and is reported as XmlError.
                    v= (ProductVersion) xSer.Deserialize(sr);
                }
                catch (InvalidOperationException)
                {
                    return ProductVersionCheckResult.XmlError;
                }
                if ( v==null )
                {
                    return ProductVersionCheckResult.XmlError;
                }
                // Checked before the signature, so a correctly signed file for another product
                // reports ErrorProductCode rather than SignFail.
                if ( m_productVersion.ProductCode != v.ProductCode )
                {
                    return ProductVersionCheckResult.ErrorProductCode;
                }
                // Rebuilt from the parsed fields, so any change to name, code, url, version or
                // creation beyond whole seconds makes verification fail.
                byte[] hash= v.GetHash();
                byte[] signBytes;
                try
                {
                    // A missing sign attribute leaves Sign null, and that, like any non-Base64
                    // text, lands in this catch as XmlError.
                    signBytes= Convert.FromBase64String(v.Sign);
                }
                catch
                {
                    return ProductVersionCheckResult.XmlError;
                }
                RSACryptoServiceProvider rsa= new RSACryptoServiceProvider();
                try 
                {
                    // Read only after the XML has passed, so a bad key is reported as
                    // PublicRSAKeyError only for otherwise valid input.
                    rsa.FromXmlString(m_sRsaPublicKey);
                }
                catch
                {
                    return ProductVersionCheckResult.PublicRSAKeyError;
                }
                if ( !rsa.VerifyHash(hash, c_sOID, signBytes) )
                {
                    return ProductVersionCheckResult.SignFail;
                }
                version= v;
                return ProductVersionCheckResult.OK;
            }

            /// <summary>
            /// Firma el resto de los campos
            /// </summary>
            /// <remarks>
            /// Este código SOLO SE EJECUTA DURANTE EL DESARROLLO y es necesario
            /// debido a que nosotros lo firmos con nuestra clave privada y ésta nunca
            /// debe salir de la caja fuerte.
            /// </remarks>
            private void CreateSign()
            {
                // Uses the same hash as Check, so the text from GenXML verifies as long as its
                // fields come back unchanged.
                byte[] hash=
                    m_productVersion.GetHash();
                RSACryptoServiceProvider rsa=
                    new RSACryptoServiceProvider();
                rsa.FromXmlString(m_sRsaPrivKey);
                byte[] signBytes= rsa.SignHash(hash, c_sOID);
                // Stored as Base64 so the signature fits in the sign attribute.
                m_productVersion.Sign= Convert.ToBase64String(signBytes);
            }
    }
}
