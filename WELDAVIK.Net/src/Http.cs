using System;
using System.IO;
using System.Net;		// Required to make HTTP requests.


namespace WELDAVIK.Net
{
	/// <summary>
	/// Wrapper class for <see cref="WebRequest"/> and <see cref="WebResponse"/> that 
	/// provides a method to make synchronous requests to specified 
	/// HTTP resources.
	/// </summary>
	public sealed class Http
	{
		
		/// <summary>
		/// Synchronous invokation of a request for a HTTP resource, and returns the response 
		/// that comes from the server into a string.
		/// </summary>
		/// <param name="URL">URL of the resource we want to access.</param>
		/// <returns>string that came from the server, or null if it fails.</returns>
		public static string ReceiveString(string URL)
		{
			// Empty String
			string tempServerData = "";

			// Every failure lands in the catch and returns null: a null or malformed URL, a
			// non-HTTP scheme failing the HttpWebRequest cast, an error status that GetResponse
			// throws as WebException, or a read error. An empty body returns "", so callers must
			// tell null from empty. Text is read as UTF-8 unless a byte order mark says otherwise.
			try
			{
				// Create a web request to the URI provided.
				HttpWebRequest httpReq = (HttpWebRequest)WebRequest.Create(URL);

				// We give an Authentication to run this request.
				httpReq.Credentials = CredentialCache.DefaultCredentials;

				// Ask for the response to the request, if any response arrives, we will get it.
				HttpWebResponse httpRes = (HttpWebResponse)httpReq.GetResponse();

				// Gets the response in a stream.
				Stream streamRespond = httpRes.GetResponseStream();

				// Create a Stream Reader that allows us to read the response stream as string.
				StreamReader stResponseReader = new StreamReader(streamRespond);

				// Ask for the string that came from the server.
				tempServerData = stResponseReader.ReadToEnd();

				// Closes the connection with the Stream Reader
				stResponseReader.Close();

				// Release resources.
				stResponseReader.Dispose();

				// Closes the httpResponse's connection.
				httpRes.Close();

				// Return the value that we got from the server.
				return tempServerData;
			}
			catch
			{
				// If an exception occurs, can't get any value from the server, so return null.
				return null;
			}
		}
	}
}
