/*
 * Displays a PictureItemList as a scrollable grid of thumbnails with optional note labels, and
 * lets the user add, delete, edit, reorder, resize and select pictures. Toolbar buttons and
 * drag-drop change the list rather than the panels. The list's ItemAdded, ItemInserted,
 * ItemDeleted and ChildIndexChanged events then create, remove or move the matching panel, so
 * panel order in flpPictures must follow the list's order ignoring deleted items. Each list event
 * and each note edit calls ChangesDone, which sets the Changed flag and raises Change until the
 * list reports ChangesAccepted. Drag-drop state passes from DragEnter to DragDrop through m_mode.
 */
namespace WELDAVIK.Windows.Controls.PictureList {
    using WELDAVIK.Windows.Lib.PictureList;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// Each thumbnail is a Panel whose Controls[0] is the PictureBox carrying its PictureItem in
    /// Tag and whose Controls[1] is the notes Label; several methods index those two positions
    /// directly.
    /// </summary>
    public class PictureList : UserControl {
        private PictureItemList m_lsPictureList;
        private Button btnAdd;
        private Button btnDel;
        private Button btnEdit;
        private IContainer components;
        private FlowLayoutPanel flpPictures;
        private bool m_bAddFileNameAsNotes;
        /// <summary>
        /// Set by ChangesDone and cleared only when the list raises ChangesAccepted; exposed
        /// read-only through Changed.
        /// </summary>
        private bool m_bChanged;
        private bool m_bControlPressed;
        private bool m_bIgnoreDropFiles;
        private bool m_bMultipleSelection;
        private bool m_bShowNotes;
        /// <summary>
        /// Entries must be lower-case with a leading dot, such as ".jpg": FileValid lower-cases the
        /// file's extension before matching, so an entry written ".JPG" never matches.
        /// </summary>
        private List<string> m_lsValidExtensions;
        /// <summary>
        /// The primary selected PictureBox, used by Edit and SelectedPicture; with multiple
        /// selection other boxes may also be selected through their items' Selected flag.
        /// </summary>
        private PictureBox m_picboxSelectedItem;
        /// <summary>
        /// Set by DropValid during DragEnter and read by DragDrop to choose between importing files
        /// and reordering pictures.
        /// </summary>
        private PictureListMode m_mode;
        private Panel panelToolBar;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private TrackBar trackBarSize;

        /// <summary>
        /// Raised before the file dialog opens; a handler that sets Handled skips the dialog
        /// entirely.
        /// </summary>
        public event PictureListAddDelegate BeforeAdd;

        /// <summary>
        /// Raised once per selected item before its removal; setting Cancel keeps only that item.
        /// </summary>
        public event PictureListDelegate BeforeDelete;

        public event EventHandler Change;

        public event EventHandler SelectionChanged;

        /// <summary>
        /// The list's handlers reach trackBarSize and flpPictures, which exist only once
        /// InitializeComponent has run at the end of the constructor.
        /// </summary>
        public PictureList() {
            this.m_lsPictureList = new PictureItemList();
            this.m_lsPictureList.ItemAdded += new PictureItemList.PictureItemAfterOpDelegate(this.PictureList_ItemAdded);
            this.m_lsPictureList.ItemChanged += new PictureItemList.PictureItemAfterOpDelegate(this.PictureList_ItemChanged);
            this.m_lsPictureList.ItemInserted += new PictureItemList.PictureItemAfterOpDelegate(this.PictureList_ItemInserted);
            this.m_lsPictureList.ItemDeleted += new PictureItemList.PictureItemDeletedDelegate(this.PictureList_ItemDeleted);
            this.m_lsPictureList.ChildIndexChanged += new PictureItemList.PictureItemChangeIndexDelegate(this.PictureList_ChildIndexChanged);
            this.m_lsPictureList.ChangesAccepted += new EventHandler(this.PictureList_ChangesAccepted);
            // Default accepted types; the setter copies the array into a new list.
            this.ValidExtensions = new string[] { ".jpg", ".gif", ".png" };
            this.m_mode = PictureListMode.Normal;
            this.InitializeComponent();
        }

        /// <summary>
        /// Skips files whose extension is not accepted, so Add never reaches its throw when called
        /// from here.
        /// </summary>
        private void AddPictureFiles(string[] files) {
            foreach (string file in files) {
                if (this.FileValid(file)) {
                    this.Add(file);
                }
            }
        }

        /// <summary>
        /// Called by every list-event handler and by EditItem, and raises Change each time, not
        /// just on the first change.
        /// </summary>
        private void ChangesDone() {
            this.m_bChanged = true;
            if (this.Change != null) {
                this.Change(this, new EventArgs());
            }
        }

        /// <summary>
        /// Builds one thumbnail panel and appends it at the end of flpPictures. With the track bar
        /// at 100 and the panel's default 3-pixel margins, the panel is 106 wide and 106 high plus
        /// the label height when notes are shown; the box is 100 by 100 and the label sits below it
        /// at Top 100.
        /// </summary>
        private void AddPicture(PictureItem item) {
            Panel panel = new Panel();
            Label label = new Label();
            label.Visible = this.m_bShowNotes;
            label.AutoEllipsis = true;
            label.AutoSize = false;
            label.Text = item.Notes;
            label.Width = this.trackBarSize.Value;
            panel.Width = this.trackBarSize.Value + panel.Margin.Horizontal;
            panel.Height = ((this.m_bShowNotes ? label.Height : 0) + this.trackBarSize.Value) + panel.Margin.Vertical;
            PictureBox box = new PictureBox();
            box.SizeMode = PictureBoxSizeMode.Zoom;
            box.Height = (box.Width = this.trackBarSize.Value);
            // File items load from their path through ImageLocation; other items use the stored
            // Image.
            if (item.StoreType == PictureItemType.File) {
                box.ImageLocation = item.PicturePath;
            } else {
                box.Image = item.PictureImage;
            }
            // Tag links the box back to its item; selection, editing and drag-drop all read it.
            box.Tag = item;
            box.MouseDown += new MouseEventHandler(this.PictureBox_MouseDown);
            // The box is added before the label so that Controls[0] and Controls[1] match what
            // ResizePictures, EditItem and SelectPicture expect.
            panel.Controls.Add(box);
            panel.Controls.Add(label);
            label.Top = box.Height;
            this.flpPictures.Controls.Add(panel);
        }

        /// <summary>
        /// Adds through the list, whose ItemAdded event then creates the thumbnail. With
        /// AddFileNameAsNotes set, "C:\pics\cat.png" gets the notes "cat".
        /// </summary>
        private void Add(string pathPicture) {
            if (this.FileValid(pathPicture)) {
                if (this.m_bAddFileNameAsNotes) {
                    this.m_lsPictureList.Add(new PictureItem(pathPicture, System.IO.Path.GetFileNameWithoutExtension(pathPicture)));
                } else {
                    this.m_lsPictureList.Add(new PictureItem(pathPicture));
                }
            } else {
                throw new Exception("El tipo de archivo no es válido, revise las extensiones válidas");
            }
        }

        private void btnAdd_Click(object sender, EventArgs e) {
            if (this.BeforeAdd != null) {
                PictureListAddEventArgs args = new PictureListAddEventArgs();
                args.Handled = false;
                this.BeforeAdd(this, args);
                if (args.Handled) {
                    return;
                }
            }
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Multiselect = true;
            StringBuilder builder = new StringBuilder();
            foreach (string extension in this.m_lsValidExtensions) {
                if (builder.Length != 0) {
                    builder.Append('|');
                }
                builder.AppendFormat("Archivos {0} (*{0})|*{0}", extension);
            }
            if (builder.Length != 0) {
                builder.Append('|');
            }
            builder.Append("Todos los archivos (*.*)|*.*");
            dialog.Filter = builder.ToString();
            if (dialog.ShowDialog() == DialogResult.OK) {
                this.AddPictureFiles(dialog.FileNames);
            }
        }

        /// <summary>
        /// Iterates the array returned by SelectedItems; each Remove raises ItemDeleted, whose
        /// handler drops the matching panel.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e) {
            PictureListEventArgs args;
            PictureItem[] itemArray = this.m_lsPictureList.SelectedItems();
            if (itemArray.Length != 0) {
                foreach (PictureItem item in itemArray) {
                    if (this.BeforeDelete != null) {
                        args = new PictureListEventArgs();
                        args.Item = item;
                        this.BeforeDelete(this, args);
                        if (args.Cancel) {
                            continue;
                        }
                    }
                    this.m_lsPictureList.Remove(item);
                }
                // Resets the selection afterwards; when a primary box is set, this also unselects
                // items whose deletion was cancelled, and Edit and Delete are disabled.
                this.SelectPicture(null, false);
            }
        }

        /// <summary>
        /// Edits only the primary selection, even when several pictures are selected.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e) {
            if (this.m_picboxSelectedItem != null) {
                this.EditItem(this.m_picboxSelectedItem);
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Overload for DragEnter, which needs only the verdict and the side effect on m_mode.
        /// </summary>
        private bool DropValid(DragEventArgs e) {
            string[] files;
            return this.DropValid(e, out files);
        }

        /// <summary>
        /// Classifies the drag and records the mode as a side effect. For file drops, valid keeps
        /// the FileValid result of the last file whose dot lies past its first character, so
        /// "a.jpg" followed by "b.txt" is refused. A list with no such names is refused as well.
        /// The mode becomes ImportFiles only when the drop is accepted. A dragged PictureBox is
        /// always accepted, and anything else resets the mode to Normal.
        /// </summary>
        private bool DropValid(DragEventArgs e, out string[] files) {
            bool valid = false;
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false)) {
                files = (string[])e.Data.GetData(DataFormats.FileDrop);
                foreach (string file in files) {
                    if (file.LastIndexOf('.') > 0) {
                        valid = this.FileValid(file);
                    }
                }
                if (valid) {
                    this.m_mode = PictureListMode.ImportFiles;
                }
            } else if (e.Data.GetDataPresent(typeof(PictureBox))) {
                valid = true;
                files = null;
                this.m_mode = PictureListMode.MovePictures;
            } else {
                files = null;
                this.m_mode = PictureListMode.Normal;
            }
            return valid;
        }

        /// <summary>
        /// Opens FormEditText with the picture and its notes; on OK writes the notes back to the
        /// item and to the label, which is Controls[1] of the box's parent panel.
        /// </summary>
        private void EditItem(PictureBox pictureBox) {
            PictureItem item = (PictureItem)pictureBox.Tag;
            FormEditText dialog = new FormEditText();
            switch (item.StoreType) {
                case PictureItemType.File:
                    dialog.PicturePath = item.PicturePath;
                    break;

                case PictureItemType.Image:
                    dialog.PictureImage = item.PictureImage;
                    break;
            }
            dialog.Notes = item.Notes;
            if (dialog.ShowDialog() == DialogResult.OK) {
                item.Notes = dialog.Notes;
                // Only a Normal item becomes Changed; other statuses are kept.
                if (item.Status == PictureItemStatus.Normal) {
                    item.Status = PictureItemStatus.Changed;
                }
                pictureBox.Parent.Controls[1].Text = item.Notes;
                this.ChangesDone();
            }
        }

        /// <summary>
        /// Takes the text from the last dot and lower-cases it: "photo.Final.JPG" yields ".jpg" and
        /// passes with the defaults, while a name without a dot fails.
        /// </summary>
        private bool FileValid(string file) {
            bool valid = false;
            int index = file.LastIndexOf('.');
            if (index < 0) {
                return valid;
            }
            string extension = file.Substring(index).ToLower();
            if (this.m_lsValidExtensions.Contains(extension)) {
                valid = true;
            }
            return valid;
        }

        private void flpPictures_Click(object sender, EventArgs e) {
            this.SelectPicture(null, false);
        }

        /// <summary>
        /// Does nothing when IgnoreDropFiles is set or the mode is Normal.
        /// </summary>
        private void flpPictures_DragDrop(object sender, DragEventArgs e) {
            if (!this.m_bIgnoreDropFiles) {
                switch (this.m_mode) {
                    case PictureListMode.ImportFiles:
                        // DropValid runs again here to extract the file list.
                        string[] files;
                        if (this.DropValid(e, out files)) {
                            this.AddPictureFiles(files);
                        }
                        return;

                    case PictureListMode.MovePictures: {
                            // GetChildAtPoint returns a direct child of flpPictures, which is a
                            // thumbnail panel, so it is mapped to its PictureBox; empty space
                            // gives null and nothing moves.
                            Control childAtPoint = this.flpPictures.GetChildAtPoint(this.flpPictures.PointToClient(new Point(e.X, e.Y)));
                            if (childAtPoint is Panel) {
                                childAtPoint = childAtPoint.Controls[0];
                            }
                            PictureBox dragged = (PictureBox)e.Data.GetData(typeof(PictureBox));
                            // Dropping a picture onto itself is ignored. Otherwise the dragged
                            // item takes the target's position counted without deleted items, and
                            // the list's ChildIndexChanged event moves the panel.
                            if ((childAtPoint is PictureBox) && (childAtPoint != dragged)) {
                                int newPosition = this.m_lsPictureList.IndexOfIgnoreDeleted((PictureItem)childAtPoint.Tag);
                                this.m_lsPictureList.SetChildIndex((PictureItem)dragged.Tag, newPosition, true);
                            }
                            return;
                        }
                }
            }
        }

        /// <summary>
        /// File imports get All, and picture moves get Link to match the Link effect
        /// PictureBox_MouseDown passes to DoDragDrop. With IgnoreDropFiles set, the effect is left
        /// untouched.
        /// </summary>
        private void flpPictures_DragEnter(object sender, DragEventArgs e) {
            if (!this.m_bIgnoreDropFiles) {
                if (this.DropValid(e)) {
                    switch (this.m_mode) {
                        case PictureListMode.ImportFiles:
                            e.Effect = DragDropEffects.All;
                            break;

                        case PictureListMode.MovePictures:
                            e.Effect = DragDropEffects.Link;
                            break;

                        default:
                            e.Effect = DragDropEffects.None;
                            break;
                    }
                } else {
                    e.Effect = DragDropEffects.None;
                }
            }
        }

        /// <summary>
        /// A bottom toolbar holds the size track bar (50 to 200, starting at 100) and the Add,
        /// Delete and Edit buttons. Delete and Edit start disabled until something is selected, and
        /// flpPictures fills the rest and accepts drops.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WELDAVIK.Windows.Controls.PictureList.PictureList));
            this.panelToolBar = new Panel();
            this.btnEdit = new Button();
            this.btnDel = new Button();
            this.btnAdd = new Button();
            this.pictureBox2 = new PictureBox();
            this.pictureBox1 = new PictureBox();
            this.trackBarSize = new TrackBar();
            this.flpPictures = new FlowLayoutPanel();
            this.panelToolBar.SuspendLayout();
            ((ISupportInitialize)this.pictureBox2).BeginInit();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            ((ISupportInitialize)this.trackBarSize).BeginInit();
            base.SuspendLayout();
            this.panelToolBar.Controls.Add(this.btnEdit);
            this.panelToolBar.Controls.Add(this.btnDel);
            this.panelToolBar.Controls.Add(this.btnAdd);
            this.panelToolBar.Controls.Add(this.pictureBox2);
            this.panelToolBar.Controls.Add(this.pictureBox1);
            this.panelToolBar.Controls.Add(this.trackBarSize);
            this.panelToolBar.Dock = DockStyle.Bottom;
            this.panelToolBar.Location = new Point(0, 0xc0);
            this.panelToolBar.Name = "panelToolBar";
            this.panelToolBar.Size = new Size(0x11e, 30);
            this.panelToolBar.TabIndex = 0;
            this.btnEdit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnEdit.BackgroundImageLayout = ImageLayout.None;
            this.btnEdit.Enabled = false;
            this.btnEdit.FlatStyle = FlatStyle.Flat;
            this.btnEdit.ForeColor = Color.Transparent;
            this.btnEdit.Image = (Image)resources.GetObject("btnEdit.Image");
            this.btnEdit.Location = new Point(0xcf, 4);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(0x16, 0x16);
            this.btnEdit.TabIndex = 5;
            this.btnEdit.TabStop = false;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            this.btnDel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnDel.BackgroundImageLayout = ImageLayout.None;
            this.btnDel.Enabled = false;
            this.btnDel.FlatStyle = FlatStyle.Flat;
            this.btnDel.ForeColor = Color.Transparent;
            this.btnDel.Image = (Image)resources.GetObject("btnDel.Image");
            this.btnDel.Location = new Point(0x107, 4);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new Size(0x16, 0x16);
            this.btnDel.TabIndex = 4;
            this.btnDel.TabStop = false;
            this.btnDel.UseVisualStyleBackColor = false;
            this.btnDel.Click += new EventHandler(this.btnDel_Click);
            this.btnAdd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnAdd.BackgroundImageLayout = ImageLayout.None;
            this.btnAdd.FlatStyle = FlatStyle.Flat;
            this.btnAdd.ForeColor = Color.Transparent;
            this.btnAdd.Image = (Image)resources.GetObject("btnAdd.Image");
            this.btnAdd.Location = new Point(0xeb, 4);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(0x16, 0x16);
            this.btnAdd.TabIndex = 3;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.pictureBox2.Cursor = Cursors.Default;
            this.pictureBox2.Image = (Image)resources.GetObject("pictureBox2.Image");
            this.pictureBox2.Location = new Point(8, 10);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(10, 10);
            this.pictureBox2.TabIndex = 2;
            this.pictureBox2.TabStop = false;
            this.pictureBox1.Cursor = Cursors.Default;
            this.pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new Point(0x86, 7);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(0x10, 0x10);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            this.trackBarSize.Location = new Point(0x18, 2);
            this.trackBarSize.Maximum = 200;
            this.trackBarSize.Minimum = 50;
            this.trackBarSize.Name = "trackBarSize";
            this.trackBarSize.Size = new Size(0x68, 45);
            this.trackBarSize.TabIndex = 0;
            this.trackBarSize.TabStop = false;
            this.trackBarSize.TickStyle = TickStyle.None;
            this.trackBarSize.Value = 100;
            this.trackBarSize.ValueChanged += new EventHandler(this.trackBarSize_ValueChanged);
            this.flpPictures.AllowDrop = true;
            this.flpPictures.AutoScroll = true;
            this.flpPictures.BackColor = SystemColors.Window;
            this.flpPictures.Dock = DockStyle.Fill;
            this.flpPictures.Location = new Point(0, 0);
            this.flpPictures.Name = "flpPictures";
            this.flpPictures.Size = new Size(0x11e, 0xc0);
            this.flpPictures.TabIndex = 1;
            this.flpPictures.Click += new EventHandler(this.flpPictures_Click);
            this.flpPictures.DragDrop += new DragEventHandler(this.flpPictures_DragDrop);
            this.flpPictures.DragEnter += new DragEventHandler(this.flpPictures_DragEnter);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.flpPictures);
            base.Controls.Add(this.panelToolBar);
            this.DoubleBuffered = true;
            this.MinimumSize = new Size(200, 60);
            base.Name = "PictureList";
            base.Size = new Size(0x11e, 0xde);
            this.panelToolBar.ResumeLayout(false);
            this.panelToolBar.PerformLayout();
            ((ISupportInitialize)this.pictureBox2).EndInit();
            ((ISupportInitialize)this.pictureBox1).EndInit();
            ((ISupportInitialize)this.trackBarSize).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Ctrl toggles the picture into a multiple selection only when Control is the sole
        /// modifier; any other press replaces the selection. A double press opens the editor, and
        /// every press then starts a drag of the box so it can be dropped onto another picture to
        /// reorder.
        /// </summary>
        private void PictureBox_MouseDown(object sender, MouseEventArgs e) {
            if ((ModifierKeys == Keys.Control) && this.m_bMultipleSelection) {
                this.SelectPicture((PictureBox)sender, true);
            } else {
                this.SelectPicture((PictureBox)sender, false);
            }
            if (e.Clicks == 2) {
                this.EditItem((PictureBox)sender);
            }
            this.flpPictures.DoDragDrop(sender, DragDropEffects.Link);
        }

        /// <summary>
        /// The only place that clears the Changed flag.
        /// </summary>
        private void PictureList_ChangesAccepted(object sender, EventArgs e) {
            this.m_bChanged = false;
        }

        /// <summary>
        /// Looks up the panel by the old position, so flpPictures order must match the list
        /// positions the event reports.
        /// </summary>
        private void PictureList_ChildIndexChanged(object sender, PictureItemListSetChildIndexEventArgs args) {
            this.flpPictures.Controls.SetChildIndex(this.flpPictures.Controls[args.OldPosition], args.NewPosition);
            this.ChangesDone();
        }

        private void PictureList_ItemAdded(object sender, PictureItem args) {
            this.AddPicture(args);
            this.ChangesDone();
        }

        private void PictureList_ItemChanged(object sender, PictureItem args) {
            this.ChangesDone();
        }

        /// <summary>
        /// Position is used directly as the panel index, so it must count the same items the panels
        /// do.
        /// </summary>
        private void PictureList_ItemDeleted(object sender, PictureItemDeletedEventArgs args) {
            this.flpPictures.Controls.RemoveAt(args.Position);
            this.ChangesDone();
        }

        /// <summary>
        /// AddPicture appends at the end, so the new panel is moved to the item's index ignoring
        /// deleted items.
        /// </summary>
        private void PictureList_ItemInserted(object sender, PictureItem args) {
            this.AddPicture(args);
            this.flpPictures.Controls.SetChildIndex(this.flpPictures.Controls[this.flpPictures.Controls.Count - 1], this.m_lsPictureList.IndexOfIgnoreDeleted(args));
            this.ChangesDone();
        }

        /// <summary>
        /// Reapplies the current size and the ShowNotes setting to every panel; layout is suspended
        /// so the grid reflows once rather than once per panel.
        /// </summary>
        private void ResizePictures() {
            int size = this.trackBarSize.Value;
            this.flpPictures.SuspendLayout();
            foreach (Control control in this.flpPictures.Controls) {
                if (control is Panel) {
                    Control label = control.Controls[1];
                    label.Width = size;
                    label.Top = size;
                    label.Visible = this.m_bShowNotes;
                    control.Width = size + control.Margin.Horizontal;
                    control.Height = ((this.m_bShowNotes ? label.Height : 0) + size) + control.Margin.Vertical;
                    Control box = control.Controls[0];
                    box.Width = (box.Height = size);
                }
            }
            this.flpPictures.ResumeLayout();
        }

        /// <summary>
        /// With addToSelection, the sender's Selected flag toggles. Turning it off moves the
        /// primary selection to the first remaining selected item's box, or to null. Without
        /// addToSelection, all boxes are cleared when a primary exists, and sender becomes the sole
        /// selection, or none when null. Either way Edit and Delete are enabled only while
        /// SelectedItems is non-empty, and SelectionChanged is raised on every call.
        /// </summary>
        private void SelectPicture(PictureBox sender, bool addToSelection) {
            if (addToSelection) {
                if (sender != null) {
                    PictureItem item = (PictureItem)sender.Tag;
                    item.Selected = !item.Selected;
                    if (!item.Selected) {
                        sender.BorderStyle = BorderStyle.None;
                        PictureItem[] itemArray = this.m_lsPictureList.SelectedItems();
                        if (itemArray.Length > 0) {
                            foreach (Control control in this.flpPictures.Controls) {
                                // Finds the box whose Tag is that item by scanning the panels.
                                if (control.Controls[0].Tag == itemArray[0]) {
                                    this.m_picboxSelectedItem = (PictureBox)control.Controls[0];
                                    break;
                                }
                            }
                        } else {
                            this.m_picboxSelectedItem = null;
                        }
                    } else {
                        sender.BorderStyle = BorderStyle.FixedSingle;
                        this.m_picboxSelectedItem = sender;
                    }
                }
            } else {
                if (this.m_picboxSelectedItem != null) {
                    foreach (Control control in this.flpPictures.Controls) {
                        PictureBox box = (PictureBox)control.Controls[0];
                        box.BorderStyle = BorderStyle.None;
                        PictureItem item = (PictureItem)box.Tag;
                        item.Selected = false;
                    }
                }
                this.m_picboxSelectedItem = sender;
                if (this.m_picboxSelectedItem != null) {
                    this.m_picboxSelectedItem.BorderStyle = BorderStyle.FixedSingle;
                    PictureItem item = (PictureItem)this.m_picboxSelectedItem.Tag;
                    item.Selected = true;
                }
            }
            if (this.m_lsPictureList.SelectedItems().Length > 0) {
                this.btnDel.Enabled = true;
                this.btnEdit.Enabled = true;
            } else {
                this.btnDel.Enabled = false;
                this.btnEdit.Enabled = false;
            }
            if (this.SelectionChanged != null) {
                this.SelectionChanged(this, EventArgs.Empty);
            }
        }

        private void trackBarSize_ValueChanged(object sender, EventArgs e) {
            this.ResizePictures();
        }

        /// <summary>
        /// Affects only items added afterwards; existing notes are not changed.
        /// </summary>
        public bool AddFileNameAsNotes {
            get {
                return this.m_bAddFileNameAsNotes;
            }
            set {
                this.m_bAddFileNameAsNotes = value;
                this.ResizePictures();
            }
        }

        /// <summary>
        /// True after any add, insert, delete, move or note edit until the list raises
        /// ChangesAccepted.
        /// </summary>
        public bool Changed {
            get {
                return this.m_bChanged;
            }
        }

        public bool EnableToolBar {
            get {
                return this.panelToolBar.Visible;
            }
            set {
                this.panelToolBar.Visible = value;
            }
        }

        public bool IgnoreDropFiles {
            get {
                return this.m_bIgnoreDropFiles;
            }
            set {
                this.m_bIgnoreDropFiles = value;
            }
        }

        public PictureItemList Items {
            get {
                return this.m_lsPictureList;
            }
        }

        public bool MultipleSelection {
            get {
                return this.m_bMultipleSelection;
            }
            set {
                this.m_bMultipleSelection = value;
            }
        }

        /// <summary>
        /// TrackBar rejects values outside Minimum..Maximum with ArgumentOutOfRangeException. A new
        /// value also fires ValueChanged, which already resizes, so the explicit call resizes a
        /// second time.
        /// </summary>
        public int PictureBoxSize {
            get {
                return this.trackBarSize.Value;
            }
            set {
                this.trackBarSize.Value = value;
                this.ResizePictures();
            }
        }

        public int PictureBoxMaximumSize {
            get {
                return this.trackBarSize.Maximum;
            }
            set {
                this.trackBarSize.Maximum = value;
            }
        }

        public int PictureBoxMinimumSize {
            get {
                return this.trackBarSize.Minimum;
            }
            set {
                this.trackBarSize.Minimum = value;
            }
        }

        public bool ShowAddButton {
            get {
                return this.btnAdd.Visible;
            }
            set {
                this.btnAdd.Visible = value;
            }
        }

        public bool ShowDelButton {
            get {
                return this.btnDel.Visible;
            }
            set {
                this.btnDel.Visible = value;
            }
        }

        public bool ShowEditButton {
            get {
                return this.btnEdit.Visible;
            }
            set {
                this.btnEdit.Visible = value;
            }
        }

        /// <summary>
        /// Resizes every panel so its height includes or drops the label.
        /// </summary>
        public bool ShowNotes {
            get {
                return this.m_bShowNotes;
            }
            set {
                this.m_bShowNotes = value;
                this.ResizePictures();
            }
        }

        /// <summary>
        /// Returns only the primary selected item; SelectedPictures gives the whole selection.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PictureItem SelectedPicture {
            get {
                if (this.m_picboxSelectedItem != null) {
                    return (PictureItem)this.m_picboxSelectedItem.Tag;
                }
                return null;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PictureItem[] SelectedPictures {
            get {
                return this.m_lsPictureList.SelectedItems();
            }
        }

        /// <summary>
        /// Both directions copy, so changing the returned array does not affect validation.
        /// </summary>
        public string[] ValidExtensions {
            get {
                return this.m_lsValidExtensions.ToArray();
            }
            set {
                this.m_lsValidExtensions = new List<string>(value);
            }
        }

        public delegate void PictureListAddDelegate(object sender, PictureListAddEventArgs args);

        public delegate void PictureListDelegate(object sender, PictureListEventArgs args);

        /// <summary>
        /// Drag state carried from DragEnter to DragDrop.
        /// </summary>
        private enum PictureListMode {
            Normal,
            ImportFiles,
            MovePictures
        }
    }
}
