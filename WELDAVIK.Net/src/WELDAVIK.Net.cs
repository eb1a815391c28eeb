/*
 * Downloads data over HTTP with two static helpers: one reads a whole response body as a string
 * using default credentials and returns null on any failure, while the other streams a response
 * into a file, optionally with explicit credentials and a proxy, and returns "OK" or an error
 * message.
 */
using System;
using System.IO;
using System.Net;

namespace WELDAVIK.Net
{
	// -------------------------------------
	// --	WELDAVIK.Net.Http
	// -------------------------------------
	public sealed class Http
	{
		public static string ReceiveString( string URL )
		{
			try
			{
				HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create( URL );
				request.Credentials = CredentialCache.DefaultCredentials;
				HttpWebResponse response = (HttpWebResponse)request.GetResponse();
				Stream receiveStream  = response.GetResponseStream();
				StreamReader readStream = new StreamReader( receiveStream );
				string result = readStream.ReadToEnd();
				readStream.Close();
				readStream.Dispose();
				response.Close();
				return result;
			}
			catch
			{
				// Failures in the request, the cast or the read all map to null, so callers can't
				// tell them apart.
				return null;
			}
		}

		public static string ReceiveFile( bool proxyEnabled, string proxyURL, string m_user, string m_password, string m_zipFileUrl, string path )
		{
			string result = "OK";
			FileStream mFile = null;
			HttpWebResponse response = null;

			try
			{
				HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create( m_zipFileUrl );
				// A null or empty user falls back to default credentials.
				if ( m_user!=null && m_user.Length>0 ) {
					request.Credentials = new NetworkCredential( m_user, m_password );
				} else {
					request.Credentials = CredentialCache.DefaultCredentials;
				}
				if ( proxyEnabled ) {
					request.Proxy = new WebProxy( proxyURL );
				}

				response = (HttpWebResponse)request.GetResponse();

				// Open the response stream.
				Stream receiveStream  = null;
				receiveStream = response.GetResponseStream();

				// Create a buffer to store the data
				byte[] mBuffer = new byte[ 4096 ];
	
				// Create a file stream for writing to file:
				int count;
				// FileMode.Create truncates any existing file at path.
				mFile = File.Open( path, FileMode.Create, FileAccess.Write );
				count = receiveStream.Read( mBuffer, 0, 4096 );
				while ( count > 0 )
				{
					mFile.Write( mBuffer, 0, count );
					// Read returns 0 only at end of stream, and only count bytes are written each
					// pass.
					count = receiveStream.Read( mBuffer, 0, 4096 );
				}
				mFile.Close();
			}
			catch ( Exception ex )
			{
				result = "Se ha producido un error obteniendo información del servidor.\nUrl: " + m_zipFileUrl + "\nPath: " + path + "\n" + ex.Message;
				if ( mFile != null )
				{
					mFile.Close();
				}
				// This deletes the partial download, but also any existing file at path if the
				// request failed before the file was opened.
				if ( File.Exists( path ) )
				{
					File.Delete( path );
				}
			}
			finally
			{
				if ( response != null )
				{
					response.Close();
				}
			}
			return result;
		}
	}
}
