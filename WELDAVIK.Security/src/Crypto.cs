/*
 * Encrypts and decrypts data with Triple DES, using a key supplied by the caller and one fixed IV
 * shared by every call. The string overloads turn text into bytes with Encoding.Default, which
 * here is the platform default encoding and not ASCII. EncryptToString Base64-encodes the cipher
 * bytes, and DecryptToString(string) decodes Base64 before decrypting, so those two methods must
 * be used as a pair.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace WELDAVIK.Security
{
	/// <summary>
	/// Codifica y decodifica cadenas de bytes
	/// </summary>
	public class Crypto
	{
		public Crypto()
		{						
		}
		/// <summary>
		/// This 8-byte IV matches the 64-bit Triple DES block. Both directions use it, so the same
		/// key and text always give the same cipher bytes.
		/// </summary>
		static byte[] s_bEncodingIV = new byte[]{ 2,48,0x25,0x85,9,0x29,0x94,4 };
		/// <summary>
		/// Codifica un array de bytes
		/// </summary>
		public static byte[] Encrypt( byte[] values,byte[] encodingKey)
		{
			// The provider defaults to CBC mode with PKCS7 padding, so output is rounded up to
			// whole 8-byte blocks: 5 bytes become 8, and 8 bytes become 16. The Key setter throws
			// unless the key is 16 or 24 bytes long.
			TripleDESCryptoServiceProvider c = new TripleDESCryptoServiceProvider();
			c.Key = encodingKey;
			c.IV = s_bEncodingIV;
			return c.CreateEncryptor().TransformFinalBlock(values,0,values.Length);
		}
		/// <summary>
		/// Codifica una cadena y devuelve un array de bytes
		/// </summary>
        public static byte[] Encrypt(string cadena, byte[] encodingKey)
        {
            return Encrypt( ASCIIEncoding.Default.GetBytes(cadena), encodingKey);
        }
		/// <summary>
		/// Codifica una cadena y la devuelve como una cadena utilizando un sistema de codificación
		/// especial para devolver valores ASCII (Base64).
		/// </summary>
        public static string EncryptToString(string cadena, byte[] encodingKey)
        {
            return System.Convert.ToBase64String(Encrypt(ASCIIEncoding.Default.GetBytes(cadena), encodingKey));
        }

		/// <summary>
		/// Decodifica un array de bytes
		/// </summary>
        public static byte[] Decrypt(byte[] values, byte[] encodingKey)
        {
            TripleDESCryptoServiceProvider c = new TripleDESCryptoServiceProvider();
            c.Key = encodingKey;
            c.IV = s_bEncodingIV;
            // Padding is removed here. A wrong key or changed input usually ends in a
            // CryptographicException.
            return c.CreateDecryptor().TransformFinalBlock(values, 0, values.Length);
        }
		/// <summary>
		/// Decodifica una cadena pasada como un array de bytes y la devuelve como una cadena ASCII
		/// </summary>
        public static string DecryptToString(byte[] values, byte[] encodingKey)
        {
            return ASCIIEncoding.Default.GetString(Decrypt(values, encodingKey));
        }
		/// <summary>
		/// Decodifica una cadena ASCII que fue codificada en un sistema de codificación especial (Base64)
		/// </summary>
        public static string DecryptToString(string cadena, byte[] encodingKey)
        {
            // FromBase64String throws a FormatException if the text is not valid Base64.
            return ASCIIEncoding.Default.GetString(Decrypt(System.Convert.FromBase64String( cadena), encodingKey));
        }
	}
}
