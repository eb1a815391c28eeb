using System;
using System.IO;
using System.Reflection;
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
    /// The program (002) driven as its main window joins it: FrmMain is built as Program.Main
    /// builds it, shown, and its DisplayManager, tree buttons, panels and menus are used.
    /// </summary>
    public class ProgramTests : IDisposable
    {
        private readonly string m_dir;
        private FrmMain m_form;
        private DisplayManager m_dm;

        public ProgramTests()
        {
            m_dir = Path.Combine(Path.GetTempPath(), "programtests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_dir);
        }

        public void Dispose()
        {
            // Disposing (not closing) skips the "save changes?" question and the settings save.
            if (m_form != null)
                m_form.Dispose();
            Directory.Delete(m_dir, true);
        }

        #region Helpers

        private static object Get(object owner, string field)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(field, BindingFlags.NonPublic | BindingFlags.Instance);
                if (fi != null)
                    return fi.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, field);
        }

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
            m_form = new FrmMain(args);
            m_form.Show();
            Application.DoEvents();
            m_dm = (DisplayManager)Get(m_form, "m_displaymng");
        }

        private UCDocumentTree Tree
        {
            get { return (UCDocumentTree)Get(m_dm, "m_documentTree"); }
        }

        private JalsafenControl Panel
        {
            get { return (JalsafenControl)Get(m_dm, "m_activeControl"); }
        }

        private void Select(ProjectElementBase element)
        {
            TreeView tree = Tree.TreeViewObject;
            tree.SelectedNode = ((JalsafenTreeNode)tree.Nodes[0]).RecurseFind(element);
            Application.DoEvents();
        }

        private void TreeButton(string button)
        {
            ToolStripButton item = (ToolStripButton)Get(Tree, button);
            Assert.True(item.Enabled, button + " is disabled");
            item.PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Runs action and answers the question (MessageBox) it raises with result; fails if
        /// none is raised.
        /// </summary>
        private static void Answer(DialogResult result, System.Action action)
        {
            bool asked = false;
            using (Timer timer = new Timer())
            {
                timer.Interval = 100;
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms)
                        if (form.Modal)
                        {
                            asked = true;
                            timer.Stop();
                            form.DialogResult = result;
                            return;
                        }
                };
                timer.Start();
                action();
            }
            Assert.True(asked, "no question was asked");
        }

        #endregion

        [Fact]
        public void CommandLineArgument_OpensThatProject()
        {
            string path = WriteProjectFile("argumento.jalsafen", "Desde la línea de órdenes");

            Start(path);

            Assert.Equal("Desde la línea de órdenes", m_dm.GetCurrentProject().ProjectName);
            Assert.Equal("I C A F I R - 2 0 0 6 - [" + path + "]", m_form.Text);
            Assert.IsType<UCProject>(Panel);
        }

        [Fact]
        public void OpenedProject_SavedAsAndSaved_ReopensWithTheSameData()
        {
            Start();
            m_dm.LoadDocument(WriteProjectFile("original.jalsafen", "Original"));
            Select(m_dm.GetCurrentProject());
            TreeButton("tbbAddElement");
            string copy = Path.Combine(m_dir, "copia.jalsafen");

            Assert.True(m_dm.SaveProjectToFile(copy));
            NumericUpDown end = (NumericUpDown)Get(Panel, "numEndPK");
            end.Value = 2.5m;
            Raise(end, "OnValidated");
            Assert.True(m_dm.SaveProjectToFile());
            m_dm.LoadDocument(WriteProjectFile("otro.jalsafen", "Otro"));
            m_dm.LoadDocument(copy);

            Project project = m_dm.GetCurrentProject();
            Assert.Equal("Original", project.ProjectName);
            Assert.Equal(1, project.StretchCount);
            Assert.Equal(2.5, project[0].KPEnd.Value);
            Assert.Same(project[0], ((JalsafenTreeNode)Tree.TreeViewObject.SelectedNode).ProjectElement);
        }

        [Fact]
        public void RecentFilesItem_OpensThePathItHolds()
        {
            Start();
            m_dm.LoadDocument(WriteProjectFile("a.jalsafen", "A"));
            m_dm.LoadDocument(WriteProjectFile("b.jalsafen", "B"));
            ToolStripMenuItem recent = (ToolStripMenuItem)Get(m_form, "mitemRecentFiles");

            Assert.Equal("2  a.jalsafen", recent.DropDownItems[1].Text);

            recent.DropDownItems[1].PerformClick();

            Assert.Equal("A", m_dm.GetCurrentProject().ProjectName);
        }

        [Fact]
        public void TreeButtons_AddDuplicateMoveAndDeleteStretches()
        {
            Start(WriteProjectFile("arbol.jalsafen", "Árbol"));
            Project project = m_dm.GetCurrentProject();
            TreeNode root = Tree.TreeViewObject.Nodes[0];

            TreeButton("tbbAddElement");
            Stretch first = project[0];
            Assert.IsType<UCStretch>(Panel);
            TreeButton("tbbDuplicate");
            Stretch copy = project[1];
            TreeButton("tbbUp");
            Assert.Same(copy, project[0]);
            Assert.Same(copy, ((JalsafenTreeNode)root.Nodes[0]).ProjectElement);
            TreeButton("tbbDown");
            Assert.Same(copy, project[1]);
            TreeButton("tbbDelete");

            Assert.Equal(1, project.StretchCount);
            Assert.Same(first, project[0]);
            Assert.Equal(1, root.Nodes.Count);
            Assert.Same(root, Tree.TreeViewObject.SelectedNode);
        }

        [Fact]
        public void PanelEdit_IsUndoneAndRedone()
        {
            Start(WriteProjectFile("deshacer.jalsafen", "Antes"));
            TextBox name = (TextBox)Get(Panel, "tboxName");
            name.Text = "Después";
            Raise(name, "OnLeave");
            ToolStripSplitButton undo = (ToolStripSplitButton)Get(m_form, "tbbUndoCmd");
            ToolStripSplitButton redo = (ToolStripSplitButton)Get(m_form, "tbbRedoCmd");

            undo.PerformButtonClick();
            Assert.Equal("Antes", m_dm.GetCurrentProject().ProjectName);
            Assert.Equal("Antes", ((TextBox)Get(Panel, "tboxName")).Text);
            redo.PerformButtonClick();

            Assert.Equal("Después", m_dm.GetCurrentProject().ProjectName);
            Assert.Equal("Después", Tree.Title);
        }

        [Fact]
        public void UndoAndRedoDropDowns_GoSeveralSteps()
        {
            Start(WriteProjectFile("pasos.jalsafen", "0"));
            foreach (string text in new string[] { "1", "2", "3" })
            {
                TextBox name = (TextBox)Get(Panel, "tboxName");
                name.Text = text;
                Raise(name, "OnLeave");
            }
            ToolStripSplitButton undo = (ToolStripSplitButton)Get(m_form, "tbbUndoCmd");
            ToolStripSplitButton redo = (ToolStripSplitButton)Get(m_form, "tbbRedoCmd");

            undo.DropDownItems[2].PerformClick();
            Assert.Equal("0", m_dm.GetCurrentProject().ProjectName);
            redo.DropDownItems[1].PerformClick();

            Assert.Equal("2", m_dm.GetCurrentProject().ProjectName);
            Assert.Equal(2, undo.DropDownItems.Count);
            Assert.Equal(1, redo.DropDownItems.Count);
        }

        [Fact]
        public void EditAfterUndo_AsksBeforeDroppingTheLaterStates()
        {
            Start(WriteProjectFile("posteriores.jalsafen", "0"));
            TextBox name = (TextBox)Get(Panel, "tboxName");
            name.Text = "1";
            Raise(name, "OnLeave");
            ToolStripSplitButton undo = (ToolStripSplitButton)Get(m_form, "tbbUndoCmd");
            ToolStripSplitButton redo = (ToolStripSplitButton)Get(m_form, "tbbRedoCmd");
            undo.PerformButtonClick();
            name = (TextBox)Get(Panel, "tboxName");
            name.Text = "2";

            Answer(DialogResult.Cancel, delegate { Raise(name, "OnLeave"); });
            Assert.Equal(1, redo.DropDownItems.Count);
            name.Text = "3";
            Answer(DialogResult.OK, delegate { Raise(name, "OnLeave"); });

            Assert.Equal(0, redo.DropDownItems.Count);
            Assert.Equal(1, undo.DropDownItems.Count);
        }

        [Fact]
        public void ErrorList_ShowsTheSelectedElementOrTheWholeProject()
        {
            Start(WriteProjectFile("errores.jalsafen", "Errores"));
            Project project = m_dm.GetCurrentProject();
            TreeButton("tbbAddElement");
            DataGridView grid = (DataGridView)Get(m_form, "dgridErrors");
            ToolStripButton mode = (ToolStripButton)Get(m_form, "tbbListErrorMode");
            mode.CheckState = CheckState.Unchecked;
            Select(project.Stretchs[0].Traffic);
            int elementErrors = project.ErrorList.GetList(null, project.Stretchs[0].Traffic, null, null).Count;
            Assert.Equal(elementErrors, grid.Rows.Count);

            mode.PerformClick();

            Assert.True(m_dm.ShowAllErrors);
            Assert.Equal(project.ErrorList.GetList().Count, grid.Rows.Count);
            Assert.True(grid.Rows.Count > elementErrors);
        }

        [Fact]
        public void TaskPanelCalls_SelectAndAddAsTheirPagesAsk()
        {
            Start(WriteProjectFile("tareas.jalsafen", "Tareas"));
            Project project = m_dm.GetCurrentProject();
            string shown = null;
            m_dm.TaskManager.ShowTask += delegate(object sender, WELDAVIK.Windows.Forms.ShowTasksEventArgs e) { shown = e.TaskID; };
            TreeButton("tbbAddElement");
            Stretch stretch = project[0];

            m_dm.SelectFirstChild();
            Assert.IsType<UCTraffic>(Panel);
            m_dm.SelectNextSibling();
            Assert.IsType<UCSubstretch>(Panel);
            m_dm.SelectFirstChild();
            Assert.IsType<UCFoundationSection>(Panel);
            m_dm.AddSubstretch();
            Assert.Equal(2, stretch.SubstretchCount);
            Assert.Same(stretch[1], ((JalsafenTreeNode)Tree.TreeViewObject.SelectedNode).ProjectElement);
            Select(stretch[0].Section);
            m_dm.EditPavementSection();
            Assert.IsType<UCAsphaltSection>(Panel);
            Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, shown)), shown);
            m_dm.AddStretch();

            Assert.Equal(2, project.StretchCount);
            Assert.IsType<UCStretch>(Panel);
        }

        [Fact]
        public void SectionPanels_OfferTheLayerButtonsTheirSectionAllows()
        {
            Start(WriteProjectFile("capas.jalsafen", "Capas"));
            TreeButton("tbbAddElement");
            Stretch stretch = m_dm.GetCurrentProject()[0];
            Select(stretch[0].Section);
            Assert.Equal(PlatformType.Disassemble, stretch[0].Section.Platform);
            Assert.Equal("100001", Buttons(0) + Buttons(1));

            ((Button)Get(Row(0), "btAddLayer")).PerformClick();
            Assert.Equal(3, stretch[0].Section.Layers.Count);
            Assert.Equal("110", Buttons(1));

            Select(stretch.Pavement);
            Assert.Equal(2, stretch.Pavement.Section.Layers.Count);
            Assert.Equal("100", Buttons(0));
            Assert.Equal("001", Buttons(1));
            Assert.False((bool)Get(Row(1), "m_bCanChangeMaterial"));
        }

        /// <summary>Layer row i of the open section panel.</summary>
        private UCLayer Row(int i)
        {
            Panel content = (Panel)Get(Panel, "panelContent");
            return (UCLayer)content.Controls[4 + i];
        }

        /// <summary>Can insert, can delete, indefinite thickness of layer row i, as 0/1.</summary>
        private string Buttons(int i)
        {
            UCLayer row = Row(i);
            return ((bool)Get(row, "m_bCanInsert") ? "1" : "0") + ((bool)Get(row, "m_bCanDelete") ? "1" : "0") + ((bool)Get(row, "m_bThickIsIndef") ? "1" : "0");
        }

        [Fact]
        public void Start_GivesTheGroundAndEnhancementDefaultsToTheirOwnLayers()
        {
            Start();

            object settings = Type.GetType("TALVINOR.Properties.Settings, TALVINOR").GetProperty("Default").GetValue(null, null);
            Assert.Equal(settings.GetType().GetProperty("DefaultGroundMaterial").GetValue(settings, null), JalsafenSettings.Instance.GroundMaterial);
            Assert.Equal(settings.GetType().GetProperty("DefaultGroundEnhacementMaterial").GetValue(settings, null), JalsafenSettings.Instance.GroundEnhacementMaterial);
        }
    }
}
