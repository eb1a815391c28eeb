/*
 * Drives the program's main window from the outside. Each test starts the window through
 * ProgramWindow, either with a command-line path, with no arguments, or as a new project of a
 * given pavement type. It takes the window's DisplayManager, then uses tree buttons, panel fields,
 * menus and the undo and redo buttons and checks the project that the manager holds. Project files
 * are BinaryFormatter-serialized CompleteProject objects written to a temp folder unique to each
 * test instance, and Dispose deletes that folder after disposing the window. Private fields are
 * read by name through ProgramWindow.Field, and protected event raisers are called by reflection
 * in Raise.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using ObdeRix;
using ObdeRix.Base;
using TALVINOR;
using TALVINOR.Controls;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The program (TALVINOR) driven as its main window joins it: FrmMain is built as Program.Main
    /// builds it, shown, and its DisplayManager, tree buttons, panels and menus are used.
    /// </summary>
    public class ProgramTests : IDisposable
    {
        private readonly string m_dir;
        /// <summary>
        /// Stays null in tests that never start the window, which is why Dispose checks it.
        /// </summary>
        private FrmMain m_form;
        private DisplayManager m_dm;

        public ProgramTests()
        {
            // A new GUID for each test instance, so tests never share files.
            m_dir = Path.Combine(Path.GetTempPath(), "programtests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_dir);
        }

        public void Dispose()
        {
            // Disposing (not closing) skips the "save changes?" question and the settings save.
            if (m_form != null)
                m_form.Dispose();
            // Deletes recursively, so it also removes the files saved during the test.
            Directory.Delete(m_dir, true);
        }

        #region Helpers

        /// <summary>
        /// Calls one of Control's protected On... methods with empty arguments, which runs the
        /// control's handlers as if the event had fired. The edits below only reach the project on
        /// Leave or Validated, not on a change of text.
        /// </summary>
        private static void Raise(Control control, string method)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// A project file as the program writes it: one empty project, its root node selected.
        /// </summary>
        private string WriteProjectFile(string name, string projectName)
        {
            Project project = new Project(PavementType.Asphalt);
            project.ProjectName = projectName;
            string path = Path.Combine(m_dir, name);
            using (Stream stream = File.Create(path))
                new BinaryFormatter().Serialize(stream, new CompleteProject(project, new DisplayStateMemento(0, null)));
            return path;
        }

        private void Start(params string[] args)
        {
            // The arguments go to ProgramWindow.Start as command-line arguments, so a path here is
            // opened as the document.
            m_form = ProgramWindow.Start(args);
            m_dm = ProgramWindow.Display(m_form);
        }

        private JalsafenControl Panel
        {
            // The manager's active control is the panel shown for the selected element.
            get { return (JalsafenControl)ProgramWindow.Field(m_dm, "m_activeControl"); }
        }

        private void TreeButton(string button)
        {
            ToolStripButton item = (ToolStripButton)ProgramWindow.Field(ProgramWindow.DocumentTree(m_form), button);
            // Checks that the button is enabled first, so the test fails with the button's name
            // instead of a click that does nothing.
            Assert.True(item.Enabled, button + " is disabled");
            item.PerformClick();
            // Lets queued window messages run, so the tree and panel have caught up before the
            // next step.
            Application.DoEvents();
        }

        #endregion

        [Fact]
        public void CommandLineArgument_OpensThatProject()
        {
            string path = WriteProjectFile("argumento.jalsafen", "Desde la línea de órdenes");

            Start(path);

            Assert.Equal("Desde la línea de órdenes", m_dm.GetCurrentProject().ProjectName);
            // The title ends with the opened file's path in brackets.
            Assert.Equal("I C A F I R - 2 0 0 6 - [" + path + "]", m_form.Text);
            // Opening a project selects its root, which shows the project panel.
            Assert.IsType<UCProject>(Panel);
        }

        [Serializable]
        private class Marker
        {
            /// <summary>
            /// Static, so the test can read it after the formatter call returns. It becomes true
            /// only if the formatter finished building a Marker.
            /// </summary>
            public static bool Built;
            [OnDeserialized]
            private void Done(StreamingContext context) { Built = true; }
        }

        // A file that holds a type no project holds is refused before that type is built.
        [Fact]
        public void OpeningAFileOfOtherTypes_BuildsNoneOfThem()
        {
            string path = Path.Combine(m_dir, "ajeno.jalsafen");
            using (Stream stream = File.Create(path))
                new BinaryFormatter().Serialize(stream, new Marker());

            Assert.Throws<SerializationException>(() => new IOManager().GetCompleteProject(path));
            // The exception comes before any Marker was built, so the type is refused before
            // deserialization finishes.
            Assert.False(Marker.Built);
        }

        [Fact]
        public void OpenedProject_SavedAsAndSaved_ReopensWithTheSameData()
        {
            Start();
            m_dm.LoadDocument(WriteProjectFile("original.jalsafen", "Original"));
            ProgramWindow.SelectElement(m_form, m_dm.GetCurrentProject());
            // With the root selected, the add button creates the project's first stretch and
            // selects it.
            TreeButton("tbbAddElement");
            string copy = Path.Combine(m_dir, "copia.jalsafen");

            // Saving to the copy also makes it the current file, so the parameterless save further
            // down writes to the copy and not to the original.
            Assert.True(m_dm.SaveProjectToFile(copy));
            NumericUpDown end = (NumericUpDown)ProgramWindow.Field(Panel, "numEndPK");
            end.Value = 2.5m;
            // The end value reaches the stretch only when the control is validated.
            Raise(end, "OnValidated");
            Assert.True(m_dm.SaveProjectToFile());
            m_dm.LoadDocument(WriteProjectFile("otro.jalsafen", "Otro"));
            // Loading another project in between makes sure the last load reads the copy from
            // disk.
            m_dm.LoadDocument(copy);

            Project project = m_dm.GetCurrentProject();
            Assert.Equal("Original", project.ProjectName);
            Assert.Equal(1, project.StretchCount);
            // The copy holds the 2.5 set after the save-as, which shows that the second save went
            // to it.
            Assert.Equal(2.5, project[0].KPEnd.Value);
            // After reloading, the tree selects the stretch, the element selected when the file
            // was saved.
            Assert.Same(project[0], ((JalsafenTreeNode)ProgramWindow.Tree(m_form).SelectedNode).ProjectElement);
        }

        [Fact]
        public void RecentFilesItem_OpensThePathItHolds()
        {
            Start();
            m_dm.LoadDocument(WriteProjectFile("a.jalsafen", "A"));
            m_dm.LoadDocument(WriteProjectFile("b.jalsafen", "B"));
            ToolStripMenuItem recent = (ToolStripMenuItem)ProgramWindow.Field(m_form, "mitemRecentFiles");

            // The latest file is listed first, so b is at index 0 and a at index 1, labelled with
            // its position, two spaces and the file name.
            Assert.Equal("2  a.jalsafen", recent.DropDownItems[1].Text);

            recent.DropDownItems[1].PerformClick();

            Assert.Equal("A", m_dm.GetCurrentProject().ProjectName);
        }

        [Fact]
        public void TreeButtons_AddDuplicateMoveAndDeleteStretches()
        {
            Start(WriteProjectFile("arbol.jalsafen", "Árbol"));
            Project project = m_dm.GetCurrentProject();
            TreeNode root = ProgramWindow.Tree(m_form).Nodes[0];

            // Adding a stretch selects it, so the panel becomes a UCStretch and the following
            // buttons act on that stretch.
            TreeButton("tbbAddElement");
            Stretch first = project[0];
            Assert.IsType<UCStretch>(Panel);
            // The duplicate is appended at index 1 and selected, so the up, down and delete
            // buttons act on the copy.
            TreeButton("tbbDuplicate");
            Stretch copy = project[1];
            TreeButton("tbbUp");
            Assert.Same(copy, project[0]);
            // The tree node order follows the project's stretch order.
            Assert.Same(copy, ((JalsafenTreeNode)root.Nodes[0]).ProjectElement);
            TreeButton("tbbDown");
            Assert.Same(copy, project[1]);
            TreeButton("tbbDelete");

            Assert.Equal(1, project.StretchCount);
            Assert.Same(first, project[0]);
            Assert.Equal(1, root.Nodes.Count);
            // Deleting the selected copy leaves the first stretch and moves the selection to the
            // root node.
            Assert.Same(root, ProgramWindow.Tree(m_form).SelectedNode);
        }

        [Fact]
        public void PanelEdit_IsUndoneAndRedone()
        {
            Start(WriteProjectFile("deshacer.jalsafen", "Antes"));
            TextBox name = (TextBox)ProgramWindow.Field(Panel, "tboxName");
            name.Text = "Después";
            // Leave is what records the name change as an undo step.
            Raise(name, "OnLeave");
            ToolStripSplitButton undo = (ToolStripSplitButton)ProgramWindow.Field(m_form, "tbbUndoCmd");
            ToolStripSplitButton redo = (ToolStripSplitButton)ProgramWindow.Field(m_form, "tbbRedoCmd");

            undo.PerformButtonClick();
            Assert.Equal("Antes", m_dm.GetCurrentProject().ProjectName);
            // Undo also refreshes the panel's text box, not only the project.
            Assert.Equal("Antes", ((TextBox)ProgramWindow.Field(Panel, "tboxName")).Text);
            redo.PerformButtonClick();

            Assert.Equal("Después", m_dm.GetCurrentProject().ProjectName);
            // Redo updates the document tree's title too.
            Assert.Equal("Después", ProgramWindow.DocumentTree(m_form).Title);
        }

        [Fact]
        public void UndoAndRedoDropDowns_GoSeveralSteps()
        {
            Start(WriteProjectFile("pasos.jalsafen", "0"));
            // Three committed edits give three undo steps, listed with the latest first.
            foreach (string text in new string[] { "1", "2", "3" })
            {
                TextBox name = (TextBox)ProgramWindow.Field(Panel, "tboxName");
                name.Text = text;
                Raise(name, "OnLeave");
            }
            ToolStripSplitButton undo = (ToolStripSplitButton)ProgramWindow.Field(m_form, "tbbUndoCmd");
            ToolStripSplitButton redo = (ToolStripSplitButton)ProgramWindow.Field(m_form, "tbbRedoCmd");

            // Item 2 is the third step back, so the name returns to "0". Redo item 1 then replays
            // two steps, ending at "2".
            undo.DropDownItems[2].PerformClick();
            Assert.Equal("0", m_dm.GetCurrentProject().ProjectName);
            redo.DropDownItems[1].PerformClick();

            Assert.Equal("2", m_dm.GetCurrentProject().ProjectName);
            Assert.Equal(2, undo.DropDownItems.Count);
            // After these moves, two steps can be undone and one redone.
            Assert.Equal(1, redo.DropDownItems.Count);
        }

        [Fact]
        public void EditAfterUndo_AsksBeforeDroppingTheLaterStates()
        {
            Start(WriteProjectFile("posteriores.jalsafen", "0"));
            TextBox name = (TextBox)ProgramWindow.Field(Panel, "tboxName");
            name.Text = "1";
            Raise(name, "OnLeave");
            ToolStripSplitButton undo = (ToolStripSplitButton)ProgramWindow.Field(m_form, "tbbUndoCmd");
            ToolStripSplitButton redo = (ToolStripSplitButton)ProgramWindow.Field(m_form, "tbbRedoCmd");
            // Undoing the only edit leaves one redo step, which the next edit would drop.
            undo.PerformButtonClick();
            name = (TextBox)ProgramWindow.Field(Panel, "tboxName");
            name.Text = "2";

            // That edit asks through a modal form. Answering Cancel keeps the later state, so the
            // redo step survives.
            ProgramWindow.Drive<Form>(delegate { Raise(name, "OnLeave"); }, f => f.DialogResult = DialogResult.Cancel, f => f.Modal);
            Assert.Equal(1, redo.DropDownItems.Count);
            name.Text = "3";
            ProgramWindow.Drive<Form>(delegate { Raise(name, "OnLeave"); }, f => f.DialogResult = DialogResult.OK, f => f.Modal);

            // Answering OK drops the redo step. A single undo step shows that only the accepted
            // edit was recorded.
            Assert.Equal(0, redo.DropDownItems.Count);
            Assert.Equal(1, undo.DropDownItems.Count);
        }

        [Fact]
        public void ErrorList_ShowsTheSelectedElementOrTheWholeProject()
        {
            Start(WriteProjectFile("errores.jalsafen", "Errores"));
            Project project = m_dm.GetCurrentProject();
            TreeButton("tbbAddElement");
            DataGridView grid = (DataGridView)ProgramWindow.Field(m_form, "dgridErrors");
            ToolStripButton mode = (ToolStripButton)ProgramWindow.Field(m_form, "tbbListErrorMode");
            // Unchecked, the grid lists only the errors of the selected element.
            mode.CheckState = CheckState.Unchecked;
            ProgramWindow.SelectElement(m_form, project.Stretchs[0].Traffic);
            // GetList with only the element given filters the project's errors down to those of
            // the traffic.
            int elementErrors = project.ErrorList.GetList(null, project.Stretchs[0].Traffic, null, null).Count;
            Assert.Equal(elementErrors, grid.Rows.Count);

            // Clicking checks the mode, so the grid switches to the whole project's errors.
            mode.PerformClick();

            Assert.True(m_dm.ShowAllErrors);
            Assert.Equal(project.ErrorList.GetList().Count, grid.Rows.Count);
            Assert.True(grid.Rows.Count > elementErrors);
        }

        [Fact]
        public void SectionPanels_OfferTheLayerButtonsTheirSectionAllows()
        {
            Start(WriteProjectFile("capas.jalsafen", "Capas"));
            TreeButton("tbbAddElement");
            Stretch stretch = m_dm.GetCurrentProject()[0];
            ProgramWindow.SelectElement(m_form, stretch[0].Section);
            Assert.Equal(PlatformType.Disassemble, stretch[0].Section.Platform);
            // Each row gives three digits: can insert, can delete, indefinite thickness. With this
            // platform, row 0 can only insert ("100") and row 1 only has an indefinite thickness
            // ("001").
            Assert.Equal("100001", Buttons(0) + Buttons(1));

            ((Button)ProgramWindow.Field(Row(0), "btAddLayer")).PerformClick();
            Assert.Equal(3, stretch[0].Section.Layers.Count);
            Assert.Equal("110", Buttons(1));

            ProgramWindow.SelectElement(m_form, stretch.Pavement);
            Assert.Equal(2, stretch.Pavement.Section.Layers.Count);
            Assert.Equal("100", Buttons(0));
            Assert.Equal("001", Buttons(1));
            // The pavement's two-layer section allows row 0 to insert and leaves row 1 indefinite,
            // and row 1 cannot change its material.
            Assert.False((bool)ProgramWindow.Field(Row(1), "m_bCanChangeMaterial"));
        }

        [Fact]
        public void TrafficSwitchedToCalculated_OnAConcreteStretch_TakesTheConcreteDefaults()
        {
            m_form = ProgramWindow.Open(PavementType.Concrete);
            m_dm = ProgramWindow.Display(m_form);
            Stretch stretch = m_dm.GetCurrentProject()[0];
            ProgramWindow.SelectElement(m_form, stretch.Traffic);

            ((RadioButton)ProgramWindow.Field(Panel, "rbTrafficTypeCalc")).Checked = true;

            LinearCalculationTraffic traffic = Assert.IsType<LinearCalculationTraffic>(stretch.Traffic);
            // The new element takes the concrete defaults: 30 years of operation and the concrete
            // equivalence coefficient.
            Assert.Equal(30, traffic.YearsOfOperation);
            Assert.Equal(EquivalenceCoefficient.ConcretePavement, traffic.EquivalenceCoefficient);
        }

        [Fact]
        public void CalculatedTraffic_TakesFractionalServiceYears()
        {
            m_form = ProgramWindow.Open(PavementType.Asphalt);
            m_dm = ProgramWindow.Display(m_form);
            Stretch stretch = m_dm.GetCurrentProject()[0];
            ProgramWindow.SelectElement(m_form, stretch.Traffic);
            ((RadioButton)ProgramWindow.Field(Panel, "rbTrafficTypeCalc")).Checked = true;
            Control inner = (Control)ProgramWindow.Field(Panel, "m_icInnerTraffic");
            TextBox years = (TextBox)ProgramWindow.Field(inner, "tbLifeYears");

            // The box accepts any positive number, so a fractional one reaches the element.
            years.Text = "25.5";
            // Calls the Validating handler directly, as a focus change would.
            inner.GetType().GetMethod("ValidatePositiveNumber", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(inner, new object[] { years, new System.ComponentModel.CancelEventArgs() });
            // The element keeps whole years, so 25.5 arrives as 25.
            Assert.Equal(25, ((LinearCalculationTraffic)stretch.Traffic).YearsOfOperation);
        }

        [Fact]
        public void ClosingANeverSavedProject_AnsweredSave_KeepsItOpen()
        {
            m_form = ProgramWindow.Open(PavementType.Asphalt);
            m_dm = ProgramWindow.Display(m_form);
            Project project = m_dm.GetCurrentProject();
            project.ProjectName = "Sin guardar";

            // A template has no file to save to, so the project stays open with its changes.
            DialogResult result = DialogResult.None;
            // Yes is the answer to the save question. The close then reports Cancel and the same
            // project stays current.
            ProgramWindow.Drive<Form>(delegate { result = m_dm.CloseProject(); }, f => f.DialogResult = DialogResult.Yes, f => f.Modal);
            Assert.Equal(DialogResult.Cancel, result);
            Assert.Same(project, m_dm.GetCurrentProject());
        }

        /// <summary>Layer row i of the open section panel.</summary>
        private UCLayer Row(int i)
        {
            Panel content = (Panel)ProgramWindow.Field(Panel, "panelContent");
            // Layer rows start at the fifth child of the content panel, so row i is child 4 + i.
            return (UCLayer)content.Controls[4 + i];
        }

        /// <summary>Can insert, can delete, indefinite thickness of layer row i, as 0/1.</summary>
        private string Buttons(int i)
        {
            UCLayer row = Row(i);
            // For example, a row that can insert, cannot delete and has a set thickness gives
            // "100".
            return ((bool)ProgramWindow.Field(row, "m_bCanInsert") ? "1" : "0") + ((bool)ProgramWindow.Field(row, "m_bCanDelete") ? "1" : "0") + ((bool)ProgramWindow.Field(row, "m_bThickIsIndef") ? "1" : "0");
        }
    }
}
