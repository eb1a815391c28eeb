using System;
using System.IO;
using Microsoft.Win32;
using Stubs.UpdateServer;
using WELDAVIK.Deployment;
using WELDAVIK.Windows.Deployment;
using Xunit;

namespace Tests
{
    // Mono reads MONO_REGISTRY_PATH once per process, at the first registry access: the fixture points
    // it at a temporary folder before the first test and removes the folder after the last one; each
    // test removes the product's key.
    public class UpdatesRegistryFolder : IDisposable
    {
        public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "updates-tests-registry-" + System.Diagnostics.Process.GetCurrentProcess().Id);
        public UpdatesRegistryFolder() { Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path); }
        public void Dispose() { if (Directory.Exists(Path)) Directory.Delete(Path, true); }
    }

    // Ayuda > Buscar actualizaciones: FrmMain calls UpdatesNotifier.ActivateForm, whose NotifyForm
    // reads the registry, fetches the version description from the stand-in server and checks it.
    public class UpdatesTests : IDisposable, IClassFixture<UpdatesRegistryFolder>
    {
        const string Product = StandInUpdateServer.DefaultProductName;
        readonly UpdatesRegistryFolder folder;
        StandInUpdateServer server;

        public UpdatesTests(UpdatesRegistryFolder folder) { this.folder = folder; }

        public void Dispose()
        {
            if (server != null) server.Stop();
            Registry.LocalMachine.DeleteSubKeyTree(StandInUpdateServer.RegistryBase + Product, false);
        }

        void Serve(ServeMode mode)
        {
            server = new StandInUpdateServer(mode, 0, Product);
            server.Start();
            Assert.True(Directory.Exists(Path.Combine(folder.Path, "LocalMachine")), "registry written outside the test folder");
        }

        // Runs the menu's call, as FrmMain does, and reads what the modal form shows, then closes it.
        static void CheckForUpdates(out string message, out bool gotoUrl)
        {
            string text = null; bool enabled = false;
            ProgramWindow.Drive<NotifyForm>(delegate
            {
                UpdatesNotifier notifier = new UpdatesNotifier(null) { BallonTipDelay = 100, ProductName = Product };
                notifier.ActivateForm();
            }, delegate(NotifyForm f)
            {
                text = f.Controls.Find("lblMessage", true)[0].Text;
                enabled = f.Controls.Find("btnGotoURL", true)[0].Enabled;
                f.Close();
            });
            message = text; gotoUrl = enabled;
        }

        [Fact]
        public void NewerVersionIsReportedWithTheDownloadPage()
        {
            Serve(ServeMode.Newer);
            string message; bool gotoUrl;
            CheckForUpdates(out message, out gotoUrl);
            Assert.Contains("Hay una nueva versión disponible: 1.1.0.", message);
            Assert.Contains("Versión instalada: 1.0.0.", message);
            Assert.True(gotoUrl);
        }

        [Fact]
        public void SameVersionIsReportedAsCurrent()
        {
            Serve(ServeMode.Same);
            string message; bool gotoUrl;
            CheckForUpdates(out message, out gotoUrl);
            Assert.Equal("Tiene instalada la última versión (1.0.0).", message);
            Assert.False(gotoUrl);
        }

        [Fact]
        public void TamperedDescriptionFailsTheSignature()
        {
            Serve(ServeMode.Tampered);
            string message; bool gotoUrl;
            CheckForUpdates(out message, out gotoUrl);
            Assert.Contains(server.XmlUrl, message);
            Assert.Contains("La firma de la información de versión no es válida", message);
            Assert.False(gotoUrl);
        }

        [Fact]
        public void MissingRegistryValueStopsBeforeAnyRequest()
        {
            Serve(ServeMode.Newer);
            using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(StandInUpdateServer.RegistryBase + Product, true))
                rk.DeleteValue("Signature");
            string message; bool gotoUrl;
            CheckForUpdates(out message, out gotoUrl);
            Assert.StartsWith("No se encuentran los datos de actualización de " + Product, message);
            Assert.False(gotoUrl);
        }

        // The tray control's asynchronous check: an unreachable server is reported through OnCheckVersion,
        // and its "Ir a URL" item then opens nothing.
        // The response callback is posted to this thread's WinForms context, so the wait pumps messages.
        [Fact]
        public void AsyncCheckReportsAnUnreachableServer()
        {
            Serve(ServeMode.Newer);
            server.Stop();
            using (Updater updater = new Updater(Product))
            {
                ProductVersionCheckResult? result = null;
                updater.OnCheckVersion += delegate(object s, ProductVersionCheckResult e) { result = e; };
                Assert.True(updater.GetLocalData());
                updater.GetRemoteData(true);
                DateTime end = DateTime.Now.AddSeconds(30);
                while (result == null && DateTime.Now < end) System.Windows.Forms.Application.DoEvents();
                Assert.Equal(ProductVersionCheckResult.Unknown, result);
                Assert.Null(updater.VerLast);
                updater.StartURL();
            }
        }

        [Fact]
        public void UnreachableServerEndsInTheFormsMessage()
        {
            Serve(ServeMode.Newer);
            server.Stop();
            string message; bool gotoUrl;
            CheckForUpdates(out message, out gotoUrl);
            Assert.StartsWith("Errores al localizar las actualizaciones disponibles en: " + server.XmlUrl, message);
            Assert.Contains("No se ha podido obtener o leer la información de versión", message);
            Assert.False(gotoUrl);
        }
    }
}
