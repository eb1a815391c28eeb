// Stand-in for the product's update server and for the installer's registry entries.
// The real installer wrote HKLM\SOFTWARE\Northwind Software\<product> (Version, UpdateURL,
// UpgradeCode, Signature = the RSA public key) and a web server published a signed version
// description (WELDAVIK.Deployment ProductVersionChecker). This program plays both parts on this machine only:
// it makes its own RSA key, signs a description with WELDAVIK.Deployment's ProductVersionChecker, serves it on
// 127.0.0.1 with HttpListener and writes the registry values that point WELDAVIK.Windows.Deployment's Updater at it
// (under Mono the registry lives in files; MONO_REGISTRY_PATH chooses where).
//
//   mono UpdateServer.exe [port] [--same | --tampered]
//     port        port on 127.0.0.1 (default: a free one)
//     (default)   serves a version newer than the installed one
//     --same      serves the installed version
//     --tampered  serves a newer version whose description was altered after signing
using System;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Microsoft.Win32;
using WELDAVIK.Deployment;

namespace Stubs.UpdateServer
{
	public enum ServeMode { Newer, Same, Tampered }

	public sealed class StandInUpdateServer
	{
		/// <summary>The name FrmMain's designer gives its UpdatesNotifier.</summary>
		public const string DefaultProductName = "JALSAFEN 2006";
		public const string InstalledVersion = "1.0.0";
		public const string NewerVersion = "1.1.0";
		public const string RegistryBase = @"SOFTWARE\Northwind Software\";

		private readonly ServeMode m_mode;
		private readonly string m_sProductName;
		private readonly int m_iPort;
		private HttpListener m_listener;
		private Thread m_thread;
		private string m_sDescription;
		private string m_sServedVersion;

		public StandInUpdateServer(ServeMode mode, int port, string productName)
		{
			m_mode = mode;
			m_iPort = port > 0 ? port : FreePort();
			m_sProductName = productName;
		}

		public string BaseUrl { get { return "http://127.0.0.1:" + m_iPort + "/"; } }
		public string XmlUrl { get { return BaseUrl + "version.xml"; } }
		public string RegistryKeyName { get { return RegistryBase + m_sProductName; } }
		public string ServedVersion { get { return m_sServedVersion; } }

		/// <summary>Signs the description, starts serving it and writes the registry values.</summary>
		public void Start()
		{
			string upgradeCode = "{" + Guid.NewGuid().ToString().ToUpper() + "}";
			RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(1024);
			DateTime now = DateTime.Now;
			DateTime creation = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second);

			m_sServedVersion = m_mode == ServeMode.Same ? InstalledVersion : NewerVersion;
			ProductVersionChecker signer = new ProductVersionChecker(m_sProductName, upgradeCode, m_sServedVersion,
				BaseUrl, creation, rsa.ToXmlString(true));
			m_sDescription = signer.GenXML();
			if (m_mode == ServeMode.Tampered)
				m_sDescription = m_sDescription.Replace("versionCode=\"" + NewerVersion + "\"", "versionCode=\"9.9.9\"");

			m_listener = new HttpListener();
			m_listener.Prefixes.Add(BaseUrl);
			m_listener.Start();
			m_thread = new Thread(Serve);
			m_thread.IsBackground = true;
			m_thread.Start();

			RegistryKey rk = Registry.LocalMachine.CreateSubKey(RegistryKeyName);
			rk.SetValue("Version", InstalledVersion);
			rk.SetValue("UpdateURL", XmlUrl);
			rk.SetValue("UpgradeCode", upgradeCode);
			rk.SetValue("Signature", rsa.ToXmlString(false));
			rk.Close();
		}

		/// <summary>Stops serving; the registry values stay, as an installer's would.</summary>
		public void Stop()
		{
			if (m_listener == null)
				return;
			m_listener.Close();
			m_listener = null;
		}

		private void Serve()
		{
			HttpListener listener = m_listener;
			while (true)
			{
				HttpListenerContext ctx;
				try
				{
					ctx = listener.GetContext();
				}
				catch (Exception)
				{
					return;	// listener closed
				}
				string path = ctx.Request.Url.AbsolutePath;
				string body;
				if (path == "/version.xml")
				{
					ctx.Response.ContentType = "text/xml; charset=utf-8";
					body = m_sDescription;
				}
				else if (path == "/")
				{
					ctx.Response.ContentType = "text/html; charset=utf-8";
					body = "<html><body><h1>" + m_sProductName + " " + m_sServedVersion +
						"</h1><p>Página de descarga del servidor de actualizaciones de prueba.</p></body></html>";
				}
				else
				{
					ctx.Response.StatusCode = 404;
					body = "";
				}
				byte[] bytes = Encoding.UTF8.GetBytes(body);
				ctx.Response.ContentLength64 = bytes.Length;
				ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
				ctx.Response.Close();
			}
		}

		private static int FreePort()
		{
			TcpListener l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			int port = ((IPEndPoint)l.LocalEndpoint).Port;
			l.Stop();
			return port;
		}
	}

	internal static class Program
	{
		private static int Main(string[] args)
		{
			int port = 0;
			ServeMode mode = ServeMode.Newer;
			foreach (string a in args)
			{
				if (a == "--same") mode = ServeMode.Same;
				else if (a == "--tampered") mode = ServeMode.Tampered;
				else if (!int.TryParse(a, out port))
				{
					Console.Error.WriteLine("Uso: mono UpdateServer.exe [puerto] [--same | --tampered]");
					return 2;
				}
			}

			StandInUpdateServer server = new StandInUpdateServer(mode, port, StandInUpdateServer.DefaultProductName);
			server.Start();
			Console.WriteLine("Descripción de versión {0}{1} en {2}", server.ServedVersion,
				mode == ServeMode.Tampered ? " (alterada tras firmarla)" : "", server.XmlUrl);
			Console.WriteLine("Registro: HKLM\\{0} (Version {1}){2}", server.RegistryKeyName, StandInUpdateServer.InstalledVersion,
				Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") != null ? " en " + Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") : "");
			Console.WriteLine("Intro (o Ctrl+C) para terminar.");
			if (Console.ReadLine() == null)
				Thread.Sleep(Timeout.Infinite);
			server.Stop();
			return 0;
		}
	}
}
