using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ObdeRix.Base;
using TALVINOR;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Drives a modal dialog from code: a timer ticking inside the dialog's own message loop finds
    /// the open form of type T and hands it to act, which works its controls.
    /// </summary>
    internal static class ModalDriver
    {
        public static void Drive<T>(System.Action start, Action<T> act) where T : Form
        {
            bool shown = false;
            Exception error = null;
            int ticks = 0;
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                ticks++;
                foreach (Form f in Application.OpenForms)
                {
                    if (f is T && f.Visible)
                    {
                        timer.Stop();
                        shown = true;
                        try { act((T)f); }
                        catch (Exception ex) { error = ex; f.DialogResult = DialogResult.Abort; }
                        return;
                    }
                }
                // A modal box nobody expected (a question or an error) would hang the run.
                if (ticks > 200)
                {
                    timer.Stop();
                    error = new TimeoutException(typeof(T).Name + " was not shown");
                    foreach (Form f in Application.OpenForms)
                        if (f.Modal) f.DialogResult = DialogResult.Cancel;
                }
            };
            timer.Start();
            try { start(); }
            finally { timer.Stop(); timer.Dispose(); }
            if (error != null)
                throw new Exception("Driving " + typeof(T).Name + " failed", error);
            Assert.True(shown, typeof(T).Name + " was not shown");
        }

        public static TControl Find<TControl>(Form form, string name) where TControl : Control
        {
            Control[] found = form.Controls.Find(name, true);
            Assert.Single(found);
            return (TControl)found[0];
        }

        public static object Field(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }
    }

    public class NewProjectTests : IDisposable
    {
        private readonly FrmMain m_main;
        private readonly DisplayManager m_display;
        private readonly string m_tempDir;

        public NewProjectTests()
        {
            m_main = new FrmMain(new string[0]);
            m_main.Show();
            m_display = (DisplayManager)ModalDriver.Field(m_main, "m_displaymng");
            m_tempDir = Path.Combine(Path.GetTempPath(), "newproject-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_tempDir);
        }

        public void Dispose()
        {
            m_main.Dispose();
            Directory.Delete(m_tempDir, true);
        }

        // File > Nuevo, then the given item of the dialog (null: none) and Aceptar.
        private void NewProject(string itemText)
        {
            ToolStripMenuItem mitemNew = (ToolStripMenuItem)ModalDriver.Field(m_main, "mitemNew");
            ModalDriver.Drive<FrmNewProject>(delegate { mitemNew.PerformClick(); }, delegate(FrmNewProject dlg)
            {
                ListView list = ModalDriver.Find<ListView>(dlg, "lvTemplates");
                foreach (ListViewItem item in list.Items)
                    if (item.Text == itemText)
                        item.Selected = true;
                Assert.Equal(itemText == null ? 0 : 1, list.SelectedItems.Count);
                ModalDriver.Find<Button>(dlg, "btAccept").PerformClick();
            });
        }

        [Theory]
        [InlineData("Proyecto en blanco (firme asfáltico)", PavementType.Asphalt, 0)]
        [InlineData("Proyecto en blanco (firme de hormigón)", PavementType.Concrete, 0)]
        [InlineData("Proyecto por defecto (firme asfáltico)", PavementType.Asphalt, 1)]
        [InlineData("Proyecto por defecto (firme de hormigón)", PavementType.Concrete, 1)]
        public void EachChoiceGivesTheProjectItNames(string item, PavementType pavement, int stretches)
        {
            NewProject(item);

            Project project = m_display.GetCurrentProject();
            Assert.NotNull(project);
            Assert.Equal(pavement, project.PavementType);
            Assert.Equal(stretches, project.StretchCount);
            Assert.Equal(DateTime.Today, project.Date);
            if (stretches > 0)
                Assert.Equal(pavement == PavementType.Asphalt ? typeof(AsphaltPavement) : typeof(ConcretePavement),
                    project.Stretchs[0].Pavement.GetType());
        }

        [Fact]
        public void AcceptingWithNothingChosenLeavesNoProject()
        {
            NewProject(null);

            Assert.Null(m_display.GetCurrentProject());
        }

        [Fact]
        public void CustomTemplateStartsANewUnsavedProjectDatedToday()
        {
            // A template made the way the program makes one: a project saved as template.
            NewProject("Proyecto por defecto (firme de hormigón)");
            m_display.GetCurrentProject().ProjectName = "Variante norte";
            m_display.GetCurrentProject().Date = new DateTime(2006, 3, 1);
            string template = Path.Combine(m_tempDir, "Variante.icafirct");
            Assert.True(m_display.SaveProjectAsTemplate(template));
            m_display.SetTemplatesDirectory(m_tempDir);

            NewProject("Variante");

            Project project = m_display.GetCurrentProject();
            Assert.Equal("Variante norte", project.ProjectName);
            Assert.Equal(PavementType.Concrete, project.PavementType);
            Assert.Equal(DateTime.Today, project.Date);
            // Unsaved: a plain save has no file to write to, so the program asks for a name.
            Assert.False(m_display.SaveProjectToFile());
        }
    }
}
