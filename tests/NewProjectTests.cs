/*
 * Drives the main window through ProgramWindow to create projects from the new-project choices,
 * and checks the project the DisplayManager then holds. xUnit creates the class for each test and
 * disposes it afterwards, so every test gets a fresh main window, its display and its own
 * temporary folder. Dispose releases all of them.
 */
using System;
using System.IO;
using ObdeRix.Base;
using TALVINOR;
using Xunit;

namespace Tests
{
    public class NewProjectTests : IDisposable
    {
        private readonly FrmMain m_main;
        private readonly DisplayManager m_display;
        private readonly string m_tempDir;

        public NewProjectTests()
        {
            m_main = ProgramWindow.Start();
            m_display = ProgramWindow.Display(m_main);
            // The Guid in "N" format (32 hex digits) gives each test instance its own folder.
            m_tempDir = Path.Combine(Path.GetTempPath(), "newproject-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_tempDir);
        }

        public void Dispose()
        {
            m_main.Dispose();
            // Recursive, so it also deletes the templates saved there.
            Directory.Delete(m_tempDir, true);
        }

        [Theory]
        [InlineData("Proyecto en blanco (firme asfáltico)", PavementType.Asphalt, 0)]
        [InlineData("Proyecto en blanco (firme de hormigón)", PavementType.Concrete, 0)]
        [InlineData("Proyecto por defecto (firme asfáltico)", PavementType.Asphalt, 1)]
        [InlineData("Proyecto por defecto (firme de hormigón)", PavementType.Concrete, 1)]
        public void EachChoiceGivesTheProjectItNames(string item, PavementType pavement, int stretches)
        {
            ProgramWindow.NewProject(m_main, item);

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
            // Accepting the dialog with no item chosen must not create a project.
            ProgramWindow.NewProject(m_main, null);

            Assert.Null(m_display.GetCurrentProject());
        }

        [Fact]
        public void CustomTemplateStartsANewUnsavedProjectDatedToday()
        {
            // A template made the way the program makes one: a project saved as template.
            ProgramWindow.NewProject(m_main, "Proyecto por defecto (firme de hormigón)");
            m_display.GetCurrentProject().ProjectName = "Variante norte";
            // An old date is set so the test can show that the template keeps the name but a new
            // project gets today's date.
            m_display.GetCurrentProject().Date = new DateTime(2006, 3, 1);
            string template = Path.Combine(m_tempDir, "Variante.icafirct");
            Assert.True(m_display.SaveProjectAsTemplate(template));
            // The custom choice "Variante" is the template's file name without its extension, and
            // it is found only in this directory.
            m_display.SetTemplatesDirectory(m_tempDir);

            ProgramWindow.NewProject(m_main, "Variante");

            Project project = m_display.GetCurrentProject();
            Assert.Equal("Variante norte", project.ProjectName);
            Assert.Equal(PavementType.Concrete, project.PavementType);
            Assert.Equal(DateTime.Today, project.Date);
            // Unsaved: a plain save has no file to write to, so the program asks for a name.
            Assert.False(m_display.SaveProjectToFile());
        }
    }
}
