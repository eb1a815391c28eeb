using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ObdeRix;
using ObdeRix.Base;
using TALVINOR;
using TALVINOR.Controls;
using Xunit;

namespace Tests
{
    // What the program tests share: the main window started as Program.Main starts it, its private
    // fields, its project tree, File > Nuevo, and the modal boxes a call raises.
    static class ProgramWindow
    {
        // A private field of owner or of one of its base classes.
        public static object Field(object owner, string field)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(field, BindingFlags.NonPublic | BindingFlags.Instance);
                if (fi != null)
                    return fi.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, field);
        }

        // The main window built as Program.Main builds it from the command line, shown.
        public static FrmMain Start(params string[] args)
        {
            FrmMain form = new FrmMain(args);
            form.Show();
            Application.DoEvents();
            return form;
        }

        // The main window started with a template argument (as `mono TALVINOR.exe x.icafirat` does): a new
        // project with one stretch, loaded and calculated by the DisplayManager. The template is removed after.
        public static FrmMain Open(PavementType type)
        {
            Manager manager = new Manager();
            manager.NewProject(type);
            manager.Project.AddChild();
            string folder = Path.Combine(Path.GetTempPath(), "tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                string file = Path.Combine(folder, "tests-" + type + (type == PavementType.Asphalt ? ".icafirat" : ".icafirct"));
                Assert.True(new IOManager().SaveAsTemplate(file, new CompleteProject(manager.Project, new DisplayStateMemento())));
                FrmMain form = Start(file);
                Assert.NotNull(Display(form).GetCurrentProject());
                return form;
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        public static DisplayManager Display(FrmMain form)
        {
            return (DisplayManager)Field(form, "m_displaymng");
        }

        public static UCDocumentTree DocumentTree(FrmMain form)
        {
            return (UCDocumentTree)form.Controls.Find("documenttreeMain", true)[0];
        }

        public static TreeView Tree(FrmMain form)
        {
            return DocumentTree(form).TreeViewObject;
        }

        // Selects the first tree node whose element is a T, as a click on the tree does.
        public static T Select<T>(FrmMain form) where T : ProjectElementBase
        {
            foreach (JalsafenTreeNode node in Nodes(Tree(form).Nodes))
                if (node.ProjectElement is T)
                {
                    Tree(form).SelectedNode = node;
                    Application.DoEvents();
                    return (T)node.ProjectElement;
                }
            throw new InvalidOperationException("no " + typeof(T).Name + " in the tree");
        }

        public static void SelectElement(FrmMain form, ProjectElementBase element)
        {
            foreach (JalsafenTreeNode node in Nodes(Tree(form).Nodes))
                if (node.ProjectElement == element)
                {
                    Tree(form).SelectedNode = node;
                    Application.DoEvents();
                    return;
                }
            throw new InvalidOperationException(element.Name + " is not in the tree");
        }

        public static ProjectElementBase Selected(FrmMain form)
        {
            JalsafenTreeNode node = Tree(form).SelectedNode as JalsafenTreeNode;
            return node == null ? null : node.ProjectElement;
        }

        static IEnumerable<JalsafenTreeNode> Nodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                if (node is JalsafenTreeNode)
                    yield return (JalsafenTreeNode)node;
                foreach (JalsafenTreeNode child in Nodes(node.Nodes))
                    yield return child;
            }
        }

        // File > Nuevo, then the given item of the dialog (null: none) and Aceptar.
        public static void NewProject(FrmMain form, string itemText)
        {
            ToolStripMenuItem mitemNew = (ToolStripMenuItem)Field(form, "mitemNew");
            Drive<FrmNewProject>(delegate { mitemNew.PerformClick(); }, delegate(FrmNewProject dlg)
            {
                ListView list = Find<ListView>(dlg, "lvTemplates");
                foreach (ListViewItem item in list.Items)
                    if (item.Text == itemText)
                        item.Selected = true;
                Assert.Equal(itemText == null ? 0 : 1, list.SelectedItems.Count);
                Find<Button>(dlg, "btAccept").PerformClick();
            });
        }

        /// <summary>
        /// Drives a modal box from code: a timer ticking inside the box's own message loop finds
        /// the open form of type T (that match accepts, when given) and hands it to act, which works
        /// its controls or closes it.
        /// </summary>
        public static void Drive<T>(System.Action start, Action<T> act, Predicate<T> match = null) where T : Form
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
                    if (f is T && f.Visible && (match == null || match((T)f)))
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
    }
}
