/*
 * Reads an installed product's version, update URL, upgrade code and signature from the machine
 * registry, then downloads an XML document from that URL and passes it to a ProductVersionChecker
 * to learn the newest published version and its updates URL. GetLocalData must succeed before
 * GetRemoteData, and a check must report OK before StartURL has anything to open. Every outcome of
 * a remote check is reported through OnCheckVersion. In asynchronous mode that event is raised
 * from the HTTP completion callback rather than on the caller's thread.
 */
using System;
using System.IO;
using System.Net;
using System.Diagnostics;
using Microsoft.Win32;
using System.Windows.Forms;
using WELDAVIK.Deployment;
using WELDAVIK.Net;

namespace WELDAVIK.Windows.Deployment
{
	public class Updater : System.Windows.Forms.Control
	{
		public delegate void CheckResultDelegate ( object sender, ProductVersionCheckResult e );

		// Variables

		private string m_sProductName;

		private Version m_verLocal;
		/// <summary>
		/// Newest version from the last OK check; it is null before such a check and after any
		/// other result.
		/// </summary>
		private Version m_verLast;

		private string m_sXmlURL;

		private string m_sSignature;
		private string m_sUpgradeProductCode;
		
		private string m_sUpdatesURL;

		/// <summary>
		/// Rebuilt by each GetRemoteData call and then used by ProcessXML, so a check must start
		/// before its XML can be processed.
		/// </summary>
		private ProductVersionChecker m_pverChecker;
		
		// Events
		
		public event CheckResultDelegate OnCheckVersion;


		#region Constructor
		public Updater ( string productname)
		{
			m_sProductName = productname;
		}
		#endregion

		#region Properties
		public Version VerLast
		{
			get { return m_verLast; }
		}

		public Version VerLocal
		{
			get { return m_verLocal; }
		}

		public string NameProduct
		{
			get { return m_sProductName; }
			set { m_sProductName = value; }
		}

		public string XmlURL
		{
			get { return m_sXmlURL; }
		}
		#endregion



		public class CheckResultEventArgs: EventArgs
		{
			private ProductVersionCheckResult m_result;
			
			public CheckResultEventArgs ( ProductVersionCheckResult result )
			{
				m_result = result;
			}

			public ProductVersionCheckResult Result
			{
				get { return m_result; }
			}
		}


		/// <summary>
		/// A missing subkey or value makes the chain throw on a null reference, and so does a
		/// version string that cannot be parsed. The catch then clears all four fields, including
		/// any already assigned. The result is true only when every value was read and none is
		/// empty, so an UpdateURL that is present but empty also gives false.
		/// </summary>
		public bool GetLocalData()
		{
			try
			{
				RegistryKey rk = Registry.LocalMachine.OpenSubKey( @"SOFTWARE\Northwind Software\" + m_sProductName );
				
				m_verLocal = new Version ( rk.GetValue("Version").ToString() );
				m_sXmlURL = rk.GetValue("UpdateURL").ToString();
				m_sUpgradeProductCode = rk.GetValue("UpgradeCode").ToString();

				m_sSignature = rk.GetValue( "Signature" ).ToString();
			}
			catch
			{
				m_verLocal = null;
				m_sXmlURL = string.Empty;

				m_sUpgradeProductCode = string.Empty;
				m_sSignature = string.Empty;
			 }

			return (m_verLocal != null && m_sXmlURL != string.Empty && m_sUpgradeProductCode != string.Empty && m_sSignature != string.Empty);
		}

		public void GetRemoteData ( bool asyncMode )
		{
			// OK here only means the checker was built; the real result comes later from
			// ProcessXML.
			ProductVersionCheckResult	chkResult = ProductVersionCheckResult.OK;
			
			try
			{
				// Needs GetLocalData to have succeeded; otherwise m_verLocal is null, the call
				// throws, and the result is Unknown.
				m_pverChecker = new ProductVersionChecker ( m_sProductName, m_sUpgradeProductCode, m_verLocal.ToString(), m_sSignature );
			}
			catch
			{
				m_verLast = null;
				m_sUpdatesURL = String.Empty;
				
				chkResult = ProductVersionCheckResult.Unknown;
			}


			// Unknown is raised synchronously in both modes, before any download starts.
			if ( chkResult == ProductVersionCheckResult.Unknown )
			{
				if ( OnCheckVersion != null )
					OnCheckVersion ( this, ProductVersionCheckResult.Unknown );
			}
			else
			{
				// Asynchronous mode returns at once and RespCallback finishes the check.
				// Synchronous mode blocks on the download and raises the event on the caller's
				// thread.
				if ( asyncMode == true )
				{
					HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create( m_sXmlURL );
					req.Credentials = CredentialCache.DefaultCredentials;

					req.BeginGetResponse( new AsyncCallback( RespCallback ), req );
				}
				else
					ProcessXML ( Http.ReceiveString( m_sXmlURL ) );
			}
		}

		private void RespCallback(IAsyncResult asynchronousResult)
		{
			// If the result is not completed, the method returns without raising OnCheckVersion.
			if ( asynchronousResult.IsCompleted == false )
				return;

			HttpWebRequest request = (HttpWebRequest) asynchronousResult.AsyncState;

			string xml;

			try
			{
				// Throws a WebException both for an unreachable server and for an HTTP error
				// status; the catch below handles both.
				HttpWebResponse myHttpWebResponse = (HttpWebResponse) request.EndGetResponse( asynchronousResult );
         
				Stream streamResponse = myHttpWebResponse.GetResponseStream();
				StreamReader streamRead = new StreamReader( streamResponse );

				xml = streamRead.ReadToEnd();
            
				streamRead.Close();
				streamRead.Dispose();

				// Close the response.
				myHttpWebResponse.Close();
			}
			catch
			{
				// Server unreachable or an HTTP error: the newest version cannot be known.
				m_verLast = null;
				m_sUpdatesURL = string.Empty;

				if ( OnCheckVersion != null )
					OnCheckVersion ( this, ProductVersionCheckResult.Unknown );

				return;
			}

			// Runs after the reader and response are closed and outside the try, so only download
			// failures become Unknown here.
			ProcessXML( xml );
		}

		/// <summary>
		/// The checker's result is forwarded unchanged to OnCheckVersion, once per call. Every
		/// result other than OK clears both fields, so an earlier OK does not survive a later
		/// failed check.
		/// </summary>
		private void ProcessXML(string xml)
		{
			ProductVersion pver = new ProductVersion();

			ProductVersionCheckResult chkResult = m_pverChecker.Check ( xml, out pver );

			switch ( chkResult )
			{
				case ProductVersionCheckResult.OK:
				{
					// VersionCode is parsed into a Version, so "2.1.0" becomes 2.1.0 for later
					// comparison with VerLocal.
					m_verLast = new Version ( pver.VersionCode );
					m_sUpdatesURL = pver.Url;

					break;
				}
				
				default:
				{
					m_verLast = null;
					m_sUpdatesURL = string.Empty;

					break;
				}
			}

			if ( OnCheckVersion != null )
				OnCheckVersion ( this, chkResult );
		}

		/// <summary>
		/// m_sUpdatesURL is set only by an Ok check; before one, or after a failed one, nothing is
		/// opened. The URL is opened with the shell's default handler.
		/// </summary>
		public void StartURL()
		{
			if ( !String.IsNullOrEmpty( m_sUpdatesURL ) )
				Process.Start ( m_sUpdatesURL );
		}
	}
}
