using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using WELDAVIK.Windows.Controls.PictureList;
using WELDAVIK.Windows.Lib.PictureList;
using Xunit;

namespace Tests
{
    // WELDAVIK.Windows.Controls: the picture list control over WELDAVIK.Windows.Lib.PictureList's item list, on a form, driven through its own code.
    public class PictureListTests : IDisposable
    {
        readonly string folder = Path.Combine(Path.GetTempPath(), "tests-" + Guid.NewGuid().ToString("N"));
        readonly Form host = new Form();
        readonly PictureList list = new PictureList();

        public PictureListTests()
        {
            Directory.CreateDirectory(folder);
            using (Bitmap bmp = new Bitmap(8, 8))
                foreach (string name in new[] { "a.png", "b.png", "c.txt" })
                    bmp.Save(Path.Combine(folder, name), ImageFormat.Png);
            list.Dock = DockStyle.Fill;
            host.Controls.Add(list);
            host.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            host.Dispose();
            Directory.Delete(folder, true);
        }

        string Picture(string name) { return Path.Combine(folder, name); }

        T Part<T>(string name) where T : Control { return (T)list.Controls.Find(name, true)[0]; }

        PictureBox Thumbnail(int index) { return (PictureBox)Part<FlowLayoutPanel>("flpPictures").Controls[index].Controls[0]; }

        // The private steps that have no public route: the file names the add button's dialog or a
        // drop hands over, and the selection a mouse down on a thumbnail makes (before its drag,
        // which under Mono waits for a real mouse button to be released).
        void Call(string method, params object[] args)
        {
            typeof(PictureList).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, args);
        }

        // Adding files keeps the valid extensions only; a click selects; delete asks BeforeDelete,
        // which may cancel, and marks the item Deleted.
        [Fact]
        public void AddSelectAndDeletePictures()
        {
            int selections = 0;
            bool cancel = true;
            list.SelectionChanged += delegate { selections++; };
            list.BeforeDelete += (s, e) => e.Cancel = cancel;
            list.AddFileNameAsNotes = true;

            Call("AddPictureFiles", (object)new[] { Picture("a.png"), Picture("b.png"), Picture("c.txt") });
            Assert.Equal(2, list.Items.Count);
            Assert.Equal("b", list.Items[1].Notes);
            Assert.Equal(PictureItemStatus.Added, list.Items[1].Status);
            Assert.Equal(Picture("b.png"), Thumbnail(1).ImageLocation);
            Assert.True(list.Changed);
            list.Items.AcceptChanges();
            Assert.False(list.Changed);

            Button del = Part<Button>("btnDel");
            Call("SelectPicture", Thumbnail(0), false);
            Assert.Same(list.Items[0], list.SelectedPicture);
            Assert.True(del.Enabled);
            del.PerformClick();
            Assert.Equal(PictureItemStatus.Normal, list.Items[0].Status);
            Assert.Null(list.SelectedPicture);

            cancel = false;
            Call("SelectPicture", Thumbnail(0), false);
            del.PerformClick();
            Assert.Equal(PictureItemStatus.Deleted, list.Items[0].Status);
            Assert.Single(Part<FlowLayoutPanel>("flpPictures").Controls);
            Assert.Same(list.Items[1], Thumbnail(0).Tag);
            Assert.False(del.Enabled);
            Assert.Equal(4, selections);
        }

        // The edit button opens FormEditText with the picture and its notes; Aceptar stores the new
        // notes. The size track bar resizes every thumbnail.
        [Fact]
        public void EditNotesAndResizeThumbnails()
        {
            list.ShowNotes = true;
            list.Items.Add(new PictureItem(Picture("a.png"), "antes"));
            list.Items.AcceptChanges();
            PictureBox box = Thumbnail(0);
            Call("SelectPicture", box, false);

            ProgramWindow.Drive<Form>(delegate { Part<Button>("btnEdit").PerformClick(); }, delegate(Form dlg)
            {
                Assert.Equal(Picture("a.png"), ProgramWindow.Find<PictureBox>(dlg, "picPicture").ImageLocation);
                TextBox notes = ProgramWindow.Find<TextBox>(dlg, "txtNotes");
                Assert.Equal("antes", notes.Text);
                notes.Text = "después";
                ProgramWindow.Find<Button>(dlg, "btnAceptar").PerformClick();
            }, f => f.Name == "FormEditText");
            Assert.Equal("después", list.Items[0].Notes);
            Assert.Equal(PictureItemStatus.Changed, list.Items[0].Status);
            Assert.Equal("después", box.Parent.Controls[1].Text);
            Assert.True(list.Changed);

            Part<TrackBar>("trackBarSize").Value = 150;
            Assert.Equal(new Size(150, 150), box.Size);
            Assert.Equal(150, box.Parent.Controls[1].Top);
            Assert.Equal(new Size(156, box.Parent.Controls[1].Height + 156), box.Parent.Size);
        }

        // A drop of the dragged thumbnail's box at a point of the gallery, as DragEnter and DragDrop
        // get it.
        void Drop(PictureBox dragged, Control at)
        {
            FlowLayoutPanel flp = Part<FlowLayoutPanel>("flpPictures");
            Point p = flp.PointToScreen(new Point(at.Left + at.Width / 2, at.Top + at.Height / 2));
            DragEventArgs e = new DragEventArgs(new DataObject(dragged), 0, p.X, p.Y, DragDropEffects.Link, DragDropEffects.Link);
            Call("flpPictures_DragEnter", flp, e);
            Call("flpPictures_DragDrop", flp, e);
        }

        // Dropping a thumbnail on another moves its item and its panel there.
        [Fact]
        public void DragThumbnailOntoAnotherReorders()
        {
            Call("AddPictureFiles", (object)new[] { Picture("a.png"), Picture("b.png") });
            PictureItem a = list.Items[0], b = list.Items[1];
            Call("SelectPicture", Thumbnail(0), false);
            Drop(Thumbnail(0), Part<FlowLayoutPanel>("flpPictures").Controls[1]);
            Assert.Same(b, list.Items[0]);
            Assert.Same(a, list.Items[1]);
            Assert.Same(a, Thumbnail(1).Tag);
        }

        // An item inserted into Items gets its thumbnail at its place, also at the end and after a
        // deleted item, and a later delete removes the right thumbnail.
        [Fact]
        public void InsertedItemsGetThumbnailsInPlace()
        {
            PictureItem a = new PictureItem(Picture("a.png")), b = new PictureItem(Picture("b.png"));
            PictureItem c = new PictureItem(Picture("a.png")), d = new PictureItem(Picture("b.png"));
            list.Items.Insert(0, a);
            list.Items.Add(b);
            list.Items.AcceptChanges();
            list.Items.Remove(a);
            list.Items.Insert(1, c);
            list.Items.Insert(0, d);
            Assert.Equal(3, Part<FlowLayoutPanel>("flpPictures").Controls.Count);
            Assert.Same(d, Thumbnail(0).Tag);
            Assert.Same(b, Thumbnail(1).Tag);
            Assert.Same(c, Thumbnail(2).Tag);
            list.Items.Remove(b);
            Assert.Same(c, Thumbnail(1).Tag);
        }

        // Ctrl-clicking a selected picture deselects it: the current picture becomes another selected
        // one, or none. The click's drag ends on the picture itself, which moves nothing.
        [Fact]
        public void CtrlClickDeselects()
        {
            list.MultipleSelection = true;
            Call("AddPictureFiles", (object)new[] { Picture("a.png"), Picture("b.png") });
            PictureItem a = list.Items[0], b = list.Items[1];
            Call("SelectPicture", Thumbnail(0), true);
            Call("SelectPicture", Thumbnail(1), true);
            Call("SelectPicture", Thumbnail(0), true);
            Assert.Same(b, list.SelectedPicture);
            Drop(Thumbnail(0), Thumbnail(0).Parent);
            Assert.Same(a, list.Items[0]);

            Call("SelectPicture", Thumbnail(1), true);
            Assert.Null(list.SelectedPicture);
            Assert.False(Part<Button>("btnDel").Enabled);
            Drop(Thumbnail(1), Thumbnail(1).Parent);
            Assert.Same(b, list.Items[1]);
        }
    }
}
