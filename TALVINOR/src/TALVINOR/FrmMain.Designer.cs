namespace TALVINOR
{
    partial class FrmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusLabelIOInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainerApp = new System.Windows.Forms.SplitContainer();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dgridErrors = new System.Windows.Forms.DataGridView();
            this.ColumnId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ErrorIcon = new System.Windows.Forms.DataGridViewImageColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IdHelp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SeeHelp = new System.Windows.Forms.DataGridViewLinkColumn();
            this.ucContextHelp = new TALVINOR.Controls.UCContextHelp();
            this.menuMain = new System.Windows.Forms.MenuStrip();
            this.mitemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mitemNew = new System.Windows.Forms.ToolStripMenuItem();
            this.mitemOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.mitemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.mitemSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mitemSave = new System.Windows.Forms.ToolStripMenuItem();
            this.mitemSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.mitemSaveAsTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this.mitemSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mitemRecentFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.mitemSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mitemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mitemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mitemUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.mitemRedo = new System.Windows.Forms.ToolStripMenuItem();
            this.informesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mitemProjectReport = new System.Windows.Forms.ToolStripMenuItem();
            this.mitemWorkReport = new System.Windows.Forms.ToolStripMenuItem();
            this.mitemCalcResultReport = new System.Windows.Forms.ToolStripMenuItem();
            this.mitemTools = new System.Windows.Forms.ToolStripMenuItem();
            this.mitemOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.mitemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mitemHelpContents = new System.Windows.Forms.ToolStripMenuItem();
            this.mitemHelpMaterials = new System.Windows.Forms.ToolStripMenuItem();
            this.mitemSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mitemUpdates = new System.Windows.Forms.ToolStripMenuItem();
            this.mitemAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.tbarMain = new System.Windows.Forms.ToolStrip();
            this.newToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.openToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.tbbSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bttJalsafenReport = new System.Windows.Forms.ToolStripButton();
            this.bttMainReport = new System.Windows.Forms.ToolStripButton();
            this.bttCalcReport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tbbUndoCmd = new System.Windows.Forms.ToolStripSplitButton();
            this.tbbRedoCmd = new System.Windows.Forms.ToolStripSplitButton();
            this.tbbCut = new System.Windows.Forms.ToolStripButton();
            this.tbbCopy = new System.Windows.Forms.ToolStripButton();
            this.tbbPaste = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbbListErrorMode = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tbbHelp = new System.Windows.Forms.ToolStripButton();
            this.tbbCalc = new System.Windows.Forms.ToolStripButton();
            this.tbbLogoJalsafen = new System.Windows.Forms.ToolStripLabel();
            this.tbbStates = new System.Windows.Forms.ToolStripButton();
            this.tbbSimulate = new System.Windows.Forms.ToolStripButton();
            this.cmenu1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.saveTemplateDialog = new System.Windows.Forms.SaveFileDialog();
            this.updatesNotifier1 = new WELDAVIK.Windows.Deployment.UpdatesNotifier(this.components);
            this.toolStripContainer1.BottomToolStripPanel.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.splitContainerApp.Panel1.SuspendLayout();
            this.splitContainerApp.Panel2.SuspendLayout();
            this.splitContainerApp.SuspendLayout();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgridErrors)).BeginInit();
            this.menuMain.SuspendLayout();
            this.tbarMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.BottomToolStripPanel
            // 
            this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.statusStrip1);
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.BackColor = System.Drawing.SystemColors.Window;
            this.toolStripContainer1.ContentPanel.Controls.Add(this.splitContainerApp);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(884, 541);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // toolStripContainer1.LeftToolStripPanel
            // 
            this.toolStripContainer1.LeftToolStripPanel.MaximumSize = new System.Drawing.Size(100, 0);
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(884, 612);
            this.toolStripContainer1.TabIndex = 1;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.menuMain);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.tbarMain);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabelIOInfo});
            this.statusStrip1.Location = new System.Drawing.Point(0, 0);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.ShowItemToolTips = true;
            this.statusStrip1.Size = new System.Drawing.Size(884, 22);
            this.statusStrip1.TabIndex = 0;
            // 
            // statusLabelIOInfo
            // 
            this.statusLabelIOInfo.Name = "statusLabelIOInfo";
            this.statusLabelIOInfo.Size = new System.Drawing.Size(869, 17);
            this.statusLabelIOInfo.Spring = true;
            this.statusLabelIOInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitContainerApp
            // 
            this.splitContainerApp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerApp.Location = new System.Drawing.Point(0, 0);
            this.splitContainerApp.Name = "splitContainerApp";
            // 
            // splitContainerApp.Panel1
            // 
            this.splitContainerApp.Panel1.Controls.Add(this.splitContainerMain);
            this.splitContainerApp.Panel1MinSize = 600;
            // 
            // splitContainerApp.Panel2
            // 
            this.splitContainerApp.Panel2.Controls.Add(this.ucContextHelp);
            this.splitContainerApp.Panel2MinSize = 0;
            this.splitContainerApp.Size = new System.Drawing.Size(884, 541);
            this.splitContainerApp.SplitterDistance = 677;
            this.splitContainerApp.TabIndex = 2;
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMain.Name = "splitContainerMain";
            this.splitContainerMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.splitContainer1);
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.dgridErrors);
            this.splitContainerMain.Size = new System.Drawing.Size(677, 541);
            this.splitContainerMain.SplitterDistance = 427;
            this.splitContainerMain.TabIndex = 1;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.Honeydew;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.splitContainer1.Size = new System.Drawing.Size(677, 427);
            this.splitContainer1.SplitterDistance = 174;
            this.splitContainer1.TabIndex = 0;
            // 
            // dgridErrors
            // 
            this.dgridErrors.AllowUserToAddRows = false;
            this.dgridErrors.AllowUserToDeleteRows = false;
            this.dgridErrors.AllowUserToOrderColumns = true;
            this.dgridErrors.AllowUserToResizeRows = false;
            this.dgridErrors.BackgroundColor = System.Drawing.Color.Honeydew;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgridErrors.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgridErrors.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgridErrors.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnId,
            this.Type,
            this.ErrorIcon,
            this.Description,
            this.IdHelp,
            this.SeeHelp});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgridErrors.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgridErrors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgridErrors.GridColor = System.Drawing.Color.Honeydew;
            this.dgridErrors.Location = new System.Drawing.Point(0, 0);
            this.dgridErrors.MultiSelect = false;
            this.dgridErrors.Name = "dgridErrors";
            this.dgridErrors.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgridErrors.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgridErrors.RowHeadersVisible = false;
            this.dgridErrors.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgridErrors.Size = new System.Drawing.Size(677, 110);
            this.dgridErrors.TabIndex = 0;
            this.dgridErrors.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgridErrors_CellDoubleClick);
            // 
            // ColumnId
            // 
            this.ColumnId.DataPropertyName = "Id";
            this.ColumnId.HeaderText = "ID";
            this.ColumnId.Name = "ColumnId";
            this.ColumnId.ReadOnly = true;
            this.ColumnId.Visible = false;
            // 
            // Type
            // 
            this.Type.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.Type.DataPropertyName = "Type";
            this.Type.HeaderText = "Tipo";
            this.Type.Name = "Type";
            this.Type.ReadOnly = true;
            this.Type.ToolTipText = "Haga doble click sobre el texto para ir al elemento que produjo el error";
            this.Type.Width = 53;
            // 
            // ErrorIcon
            // 
            this.ErrorIcon.HeaderText = "";
            this.ErrorIcon.MinimumWidth = 24;
            this.ErrorIcon.Name = "ErrorIcon";
            this.ErrorIcon.ReadOnly = true;
            this.ErrorIcon.ToolTipText = "Haga doble click sobre el icono para ir al elemento que produjo el error";
            this.ErrorIcon.Width = 24;
            // 
            // Description
            // 
            this.Description.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Description.DataPropertyName = "Description";
            this.Description.HeaderText = "Descripción";
            this.Description.MinimumWidth = 50;
            this.Description.Name = "Description";
            this.Description.ReadOnly = true;
            this.Description.ToolTipText = "Haga doble click sobre el texto para ir al elemento que produjo el error";
            // 
            // IdHelp
            // 
            this.IdHelp.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.IdHelp.DataPropertyName = "IdHelp";
            this.IdHelp.HeaderText = "Ayuda";
            this.IdHelp.MinimumWidth = 10;
            this.IdHelp.Name = "IdHelp";
            this.IdHelp.ReadOnly = true;
            this.IdHelp.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.IdHelp.Visible = false;
            // 
            // SeeHelp
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.SeeHelp.DefaultCellStyle = dataGridViewCellStyle4;
            this.SeeHelp.HeaderText = "Ayuda";
            this.SeeHelp.LinkColor = System.Drawing.Color.Black;
            this.SeeHelp.Name = "SeeHelp";
            this.SeeHelp.ReadOnly = true;
            this.SeeHelp.Text = "Ver";
            this.SeeHelp.ToolTipText = "Haga doble click sobre el enlace para ver ayuda sobre el error";
            // 
            // ucContextHelp
            // 
            this.ucContextHelp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucContextHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucContextHelp.Location = new System.Drawing.Point(0, 0);
            this.ucContextHelp.Name = "ucContextHelp";
            this.ucContextHelp.Size = new System.Drawing.Size(203, 541);
            this.ucContextHelp.TabIndex = 0;
            this.ucContextHelp.TaskManager = null;
            // 
            // menuMain
            // 
            this.menuMain.BackgroundImage = global::TALVINOR.Properties.Resources.backgToolBar;
            this.menuMain.Dock = System.Windows.Forms.DockStyle.None;
            this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitemFile,
            this.mitemEdit,
            this.informesToolStripMenuItem,
            this.mitemTools,
            this.mitemHelp});
            this.menuMain.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.menuMain.Location = new System.Drawing.Point(0, 0);
            this.menuMain.Name = "menuMain";
            this.menuMain.Size = new System.Drawing.Size(884, 24);
            this.menuMain.TabIndex = 2;
            // 
            // mitemFile
            // 
            this.mitemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitemNew,
            this.mitemOpen,
            this.mitemClose,
            this.mitemSeparator1,
            this.mitemSave,
            this.mitemSaveAs,
            this.mitemSaveAsTemplate,
            this.mitemSeparator2,
            this.mitemRecentFiles,
            this.mitemSeparator4,
            this.mitemExit});
            this.mitemFile.Name = "mitemFile";
            this.mitemFile.Size = new System.Drawing.Size(55, 20);
            this.mitemFile.Text = "&Archivo";
            // 
            // mitemNew
            // 
            this.mitemNew.Image = global::TALVINOR.Properties.Resources.ToolBar_NewDocument;
            this.mitemNew.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.mitemNew.Name = "mitemNew";
            this.mitemNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.mitemNew.Size = new System.Drawing.Size(273, 22);
            this.mitemNew.Text = "&Nuevo";
            this.mitemNew.Click += new System.EventHandler(this.mitemNew_Click);
            // 
            // mitemOpen
            // 
            this.mitemOpen.Image = global::TALVINOR.Properties.Resources.ToolBar_OpenFolder;
            this.mitemOpen.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.mitemOpen.Name = "mitemOpen";
            this.mitemOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.mitemOpen.Size = new System.Drawing.Size(273, 22);
            this.mitemOpen.Text = "&Abrir...";
            this.mitemOpen.Click += new System.EventHandler(this.mitemOpen_Click);
            // 
            // mitemClose
            // 
            this.mitemClose.Enabled = false;
            this.mitemClose.Name = "mitemClose";
            this.mitemClose.Size = new System.Drawing.Size(273, 22);
            this.mitemClose.Text = "Cerrar";
            this.mitemClose.Click += new System.EventHandler(this.mitemClose_Click);
            // 
            // mitemSeparator1
            // 
            this.mitemSeparator1.Name = "mitemSeparator1";
            this.mitemSeparator1.Size = new System.Drawing.Size(270, 6);
            // 
            // mitemSave
            // 
            this.mitemSave.Enabled = false;
            this.mitemSave.Image = global::TALVINOR.Properties.Resources.ToolBar_Save;
            this.mitemSave.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.mitemSave.Name = "mitemSave";
            this.mitemSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G)));
            this.mitemSave.Size = new System.Drawing.Size(273, 22);
            this.mitemSave.Text = "&Guardar";
            this.mitemSave.Click += new System.EventHandler(this.mitemSave_Click);
            // 
            // mitemSaveAs
            // 
            this.mitemSaveAs.Enabled = false;
            this.mitemSaveAs.Name = "mitemSaveAs";
            this.mitemSaveAs.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.G)));
            this.mitemSaveAs.Size = new System.Drawing.Size(273, 22);
            this.mitemSaveAs.Text = "Guardar &Como...";
            this.mitemSaveAs.Click += new System.EventHandler(this.mitemSaveAs_Click);
            // 
            // mitemSaveAsTemplate
            // 
            this.mitemSaveAsTemplate.Enabled = false;
            this.mitemSaveAsTemplate.Name = "mitemSaveAsTemplate";
            this.mitemSaveAsTemplate.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.P)));
            this.mitemSaveAsTemplate.Size = new System.Drawing.Size(273, 22);
            this.mitemSaveAsTemplate.Text = "Guardar Como &Plantilla...";
            this.mitemSaveAsTemplate.Click += new System.EventHandler(this.mitemSaveAsTemplate_Click);
            // 
            // mitemSeparator2
            // 
            this.mitemSeparator2.Name = "mitemSeparator2";
            this.mitemSeparator2.Size = new System.Drawing.Size(270, 6);
            // 
            // mitemRecentFiles
            // 
            this.mitemRecentFiles.Name = "mitemRecentFiles";
            this.mitemRecentFiles.Size = new System.Drawing.Size(273, 22);
            this.mitemRecentFiles.Text = "Proyectos &Recientes...";
            // 
            // mitemSeparator4
            // 
            this.mitemSeparator4.Name = "mitemSeparator4";
            this.mitemSeparator4.Size = new System.Drawing.Size(270, 6);
            // 
            // mitemExit
            // 
            this.mitemExit.Name = "mitemExit";
            this.mitemExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
            this.mitemExit.Size = new System.Drawing.Size(273, 22);
            this.mitemExit.Text = "&Salir";
            this.mitemExit.Click += new System.EventHandler(this.mitemExit_Click);
            // 
            // mitemEdit
            // 
            this.mitemEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitemUndo,
            this.mitemRedo});
            this.mitemEdit.Name = "mitemEdit";
            this.mitemEdit.Size = new System.Drawing.Size(52, 20);
            this.mitemEdit.Text = "&Edición";
            // 
            // mitemUndo
            // 
            this.mitemUndo.Image = global::TALVINOR.Properties.Resources.ToolBar_Undo;
            this.mitemUndo.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.mitemUndo.Name = "mitemUndo";
            this.mitemUndo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.mitemUndo.Size = new System.Drawing.Size(168, 22);
            this.mitemUndo.Text = "Deshacer";
            this.mitemUndo.Click += new System.EventHandler(this.mitemUndo_Click);
            // 
            // mitemRedo
            // 
            this.mitemRedo.Image = global::TALVINOR.Properties.Resources.ToolBar_Redo;
            this.mitemRedo.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.mitemRedo.Name = "mitemRedo";
            this.mitemRedo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
            this.mitemRedo.Size = new System.Drawing.Size(168, 22);
            this.mitemRedo.Text = "Rehacer";
            this.mitemRedo.Click += new System.EventHandler(this.mitemRedo_Click);
            // 
            // informesToolStripMenuItem
            // 
            this.informesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitemProjectReport,
            this.mitemWorkReport,
            this.mitemCalcResultReport});
            this.informesToolStripMenuItem.Name = "informesToolStripMenuItem";
            this.informesToolStripMenuItem.Size = new System.Drawing.Size(62, 20);
            this.informesToolStripMenuItem.Text = "Informes";
            // 
            // mitemProjectReport
            // 
            this.mitemProjectReport.Enabled = false;
            this.mitemProjectReport.Image = global::TALVINOR.Properties.Resources.RptJalsafen;
            this.mitemProjectReport.Name = "mitemProjectReport";
            this.mitemProjectReport.Size = new System.Drawing.Size(192, 22);
            this.mitemProjectReport.Text = "Proyecto";
            this.mitemProjectReport.Click += new System.EventHandler(this.mitemProjectReport_Click);
            // 
            // mitemWorkReport
            // 
            this.mitemWorkReport.Enabled = false;
            this.mitemWorkReport.Image = global::TALVINOR.Properties.Resources.RptWork;
            this.mitemWorkReport.Name = "mitemWorkReport";
            this.mitemWorkReport.Size = new System.Drawing.Size(192, 22);
            this.mitemWorkReport.Text = "Esquema de secciones";
            this.mitemWorkReport.Click += new System.EventHandler(this.mitemWorkReport_Click);
            // 
            // mitemCalcResultReport
            // 
            this.mitemCalcResultReport.Enabled = false;
            this.mitemCalcResultReport.Image = global::TALVINOR.Properties.Resources.RptCalc;
            this.mitemCalcResultReport.Name = "mitemCalcResultReport";
            this.mitemCalcResultReport.Size = new System.Drawing.Size(192, 22);
            this.mitemCalcResultReport.Text = "Resultados del Cálculo";
            this.mitemCalcResultReport.Click += new System.EventHandler(this.mitemCalcResultReport_Click);
            // 
            // mitemTools
            // 
            this.mitemTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitemOptions});
            this.mitemTools.Name = "mitemTools";
            this.mitemTools.Size = new System.Drawing.Size(83, 20);
            this.mitemTools.Text = "&Herramientas";
            // 
            // mitemOptions
            // 
            this.mitemOptions.Name = "mitemOptions";
            this.mitemOptions.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.mitemOptions.Size = new System.Drawing.Size(181, 22);
            this.mitemOptions.Text = "&Opciones...";
            this.mitemOptions.Click += new System.EventHandler(this.mitemOptions_Click);
            // 
            // mitemHelp
            // 
            this.mitemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitemHelpContents,
            this.mitemHelpMaterials,
            this.mitemSeparator3,
            this.mitemUpdates,
            this.mitemAbout});
            this.mitemHelp.Name = "mitemHelp";
            this.mitemHelp.Size = new System.Drawing.Size(50, 20);
            this.mitemHelp.Text = "Ayuda";
            // 
            // mitemHelpContents
            // 
            this.mitemHelpContents.Image = global::TALVINOR.Properties.Resources.Help;
            this.mitemHelpContents.Name = "mitemHelpContents";
            this.mitemHelpContents.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.mitemHelpContents.Size = new System.Drawing.Size(192, 22);
            this.mitemHelpContents.Text = "Contenidos ...";
            this.mitemHelpContents.Click += new System.EventHandler(this.mitemHelpContents_Click);
            // 
            // mitemHelpMaterials
            // 
            this.mitemHelpMaterials.Name = "mitemHelpMaterials";
            this.mitemHelpMaterials.Size = new System.Drawing.Size(192, 22);
            this.mitemHelpMaterials.Text = "Materiales";
            this.mitemHelpMaterials.Click += new System.EventHandler(this.mitemHelpMaterials_Click);
            // 
            // mitemSeparator3
            // 
            this.mitemSeparator3.Name = "mitemSeparator3";
            this.mitemSeparator3.Size = new System.Drawing.Size(189, 6);
            // 
            // mitemUpdates
            // 
            this.mitemUpdates.Name = "mitemUpdates";
            this.mitemUpdates.Size = new System.Drawing.Size(192, 22);
            this.mitemUpdates.Text = "Buscar actualizaciones";
            this.mitemUpdates.Click += new System.EventHandler(this.mitemUpdates_Click);
            // 
            // mitemAbout
            // 
            this.mitemAbout.Image = ((System.Drawing.Image)(resources.GetObject("mitemAbout.Image")));
            this.mitemAbout.Name = "mitemAbout";
            this.mitemAbout.Size = new System.Drawing.Size(192, 22);
            this.mitemAbout.Text = "Acerca de... Vialsoft";
            this.mitemAbout.Click += new System.EventHandler(this.mitemAbout_Click);
            // 
            // tbarMain
            // 
            this.tbarMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbarMain.AutoSize = false;
            this.tbarMain.BackgroundImage = global::TALVINOR.Properties.Resources.backgToolBar;
            this.tbarMain.CanOverflow = false;
            this.tbarMain.Dock = System.Windows.Forms.DockStyle.None;
            this.tbarMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tbarMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripButton,
            this.openToolStripButton,
            this.tbbSave,
            this.toolStripSeparator,
            this.bttJalsafenReport,
            this.bttMainReport,
            this.bttCalcReport,
            this.toolStripSeparator3,
            this.tbbUndoCmd,
            this.tbbRedoCmd,
            this.tbbCut,
            this.tbbCopy,
            this.tbbPaste,
            this.toolStripSeparator1,
            this.tbbListErrorMode,
            this.toolStripSeparator2,
            this.tbbHelp,
            this.tbbCalc,
            this.tbbLogoJalsafen,
            this.tbbStates,
            this.tbbSimulate});
            this.tbarMain.Location = new System.Drawing.Point(0, 24);
            this.tbarMain.Name = "tbarMain";
            this.tbarMain.Size = new System.Drawing.Size(884, 25);
            this.tbarMain.Stretch = true;
            this.tbarMain.TabIndex = 3;
            // 
            // newToolStripButton
            // 
            this.newToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.newToolStripButton.Image = global::TALVINOR.Properties.Resources.ToolBar_NewDocument;
            this.newToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.newToolStripButton.Name = "newToolStripButton";
            this.newToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.newToolStripButton.Text = "&Nuevo";
            this.newToolStripButton.Click += new System.EventHandler(this.newToolStripButton_Click);
            // 
            // openToolStripButton
            // 
            this.openToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.openToolStripButton.Image = global::TALVINOR.Properties.Resources.ToolBar_OpenFolder;
            this.openToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.openToolStripButton.Name = "openToolStripButton";
            this.openToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.openToolStripButton.Text = "&Abrir";
            this.openToolStripButton.Click += new System.EventHandler(this.openToolStripButton_Click);
            // 
            // tbbSave
            // 
            this.tbbSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbbSave.Enabled = false;
            this.tbbSave.Image = global::TALVINOR.Properties.Resources.ToolBar_Save;
            this.tbbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbSave.Name = "tbbSave";
            this.tbbSave.Size = new System.Drawing.Size(23, 22);
            this.tbbSave.Text = "Guardar";
            this.tbbSave.Click += new System.EventHandler(this.saveToolStripButton_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // bttJalsafenReport
            // 
            this.bttJalsafenReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bttJalsafenReport.Enabled = false;
            this.bttJalsafenReport.Image = global::TALVINOR.Properties.Resources.RptJalsafen;
            this.bttJalsafenReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bttJalsafenReport.Name = "bttJalsafenReport";
            this.bttJalsafenReport.Size = new System.Drawing.Size(23, 22);
            this.bttJalsafenReport.Text = "Informe de Proyecto";
            this.bttJalsafenReport.Click += new System.EventHandler(this.bttJalsafenReport_Click);
            // 
            // bttMainReport
            // 
            this.bttMainReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bttMainReport.Enabled = false;
            this.bttMainReport.Image = global::TALVINOR.Properties.Resources.RptWork;
            this.bttMainReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bttMainReport.Name = "bttMainReport";
            this.bttMainReport.Size = new System.Drawing.Size(23, 22);
            this.bttMainReport.Text = "Esquema de secciones";
            this.bttMainReport.Click += new System.EventHandler(this.bttMainReport_Click);
            // 
            // bttCalcReport
            // 
            this.bttCalcReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bttCalcReport.Enabled = false;
            this.bttCalcReport.Image = global::TALVINOR.Properties.Resources.RptCalc;
            this.bttCalcReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bttCalcReport.Name = "bttCalcReport";
            this.bttCalcReport.Size = new System.Drawing.Size(23, 22);
            this.bttCalcReport.Text = "Informe de resultados del cálculo";
            this.bttCalcReport.Click += new System.EventHandler(this.bttCalcReport_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tbbUndoCmd
            // 
            this.tbbUndoCmd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbbUndoCmd.Enabled = false;
            this.tbbUndoCmd.Image = global::TALVINOR.Properties.Resources.ToolBar_Undo;
            this.tbbUndoCmd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbUndoCmd.Margin = new System.Windows.Forms.Padding(0);
            this.tbbUndoCmd.Name = "tbbUndoCmd";
            this.tbbUndoCmd.Size = new System.Drawing.Size(32, 25);
            this.tbbUndoCmd.Text = "Deshacer";
            this.tbbUndoCmd.ButtonClick += new System.EventHandler(this.tbbUndoCmd_ButtonClick);
            // 
            // tbbRedoCmd
            // 
            this.tbbRedoCmd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbbRedoCmd.Enabled = false;
            this.tbbRedoCmd.Image = global::TALVINOR.Properties.Resources.ToolBar_Redo;
            this.tbbRedoCmd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbRedoCmd.Margin = new System.Windows.Forms.Padding(0);
            this.tbbRedoCmd.Name = "tbbRedoCmd";
            this.tbbRedoCmd.Size = new System.Drawing.Size(32, 25);
            this.tbbRedoCmd.Text = "Rehacer";
            this.tbbRedoCmd.ButtonClick += new System.EventHandler(this.tbbRedoCmd_ButtonClick);
            // 
            // tbbCut
            // 
            this.tbbCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbbCut.Image = ((System.Drawing.Image)(resources.GetObject("tbbCut.Image")));
            this.tbbCut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbCut.Name = "tbbCut";
            this.tbbCut.Size = new System.Drawing.Size(23, 22);
            this.tbbCut.Text = "Cortar";
            this.tbbCut.Visible = false;
            // 
            // tbbCopy
            // 
            this.tbbCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbbCopy.Image = ((System.Drawing.Image)(resources.GetObject("tbbCopy.Image")));
            this.tbbCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbCopy.Name = "tbbCopy";
            this.tbbCopy.Size = new System.Drawing.Size(23, 22);
            this.tbbCopy.Text = "&Copiar";
            this.tbbCopy.Visible = false;
            // 
            // tbbPaste
            // 
            this.tbbPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbbPaste.Image = ((System.Drawing.Image)(resources.GetObject("tbbPaste.Image")));
            this.tbbPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbPaste.Name = "tbbPaste";
            this.tbbPaste.Size = new System.Drawing.Size(23, 22);
            this.tbbPaste.Text = "&Pegar";
            this.tbbPaste.Visible = false;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tbbListErrorMode
            // 
            this.tbbListErrorMode.CheckOnClick = true;
            this.tbbListErrorMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbbListErrorMode.Image = global::TALVINOR.Properties.Resources.ShowAllErrors;
            this.tbbListErrorMode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbListErrorMode.Name = "tbbListErrorMode";
            this.tbbListErrorMode.Size = new System.Drawing.Size(23, 22);
            this.tbbListErrorMode.Text = "Todos los errores";
            this.tbbListErrorMode.CheckStateChanged += new System.EventHandler(this.tbbListErrorMode_CheckStateChanged);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tbbHelp
            // 
            this.tbbHelp.Checked = true;
            this.tbbHelp.CheckOnClick = true;
            this.tbbHelp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tbbHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbbHelp.Image = ((System.Drawing.Image)(resources.GetObject("tbbHelp.Image")));
            this.tbbHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbHelp.Name = "tbbHelp";
            this.tbbHelp.Size = new System.Drawing.Size(23, 22);
            this.tbbHelp.Text = "He&lp";
            this.tbbHelp.CheckStateChanged += new System.EventHandler(this.tbbHelp_CheckStateChanged);
            // 
            // tbbCalc
            // 
            this.tbbCalc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbbCalc.Image = ((System.Drawing.Image)(resources.GetObject("tbbCalc.Image")));
            this.tbbCalc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbCalc.Name = "tbbCalc";
            this.tbbCalc.Size = new System.Drawing.Size(49, 22);
            this.tbbCalc.Text = "Calcular";
            this.tbbCalc.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // tbbLogoJalsafen
            // 
            this.tbbLogoJalsafen.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tbbLogoJalsafen.AutoSize = false;
            this.tbbLogoJalsafen.BackColor = System.Drawing.Color.Transparent;
            this.tbbLogoJalsafen.BackgroundImage = global::TALVINOR.Properties.Resources.Talvinora;
            this.tbbLogoJalsafen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tbbLogoJalsafen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbbLogoJalsafen.Font = new System.Drawing.Font("Verdana", 18F, System.Drawing.FontStyle.Bold);
            this.tbbLogoJalsafen.Name = "tbbLogoJalsafen";
            this.tbbLogoJalsafen.Size = new System.Drawing.Size(105, 22);
            this.tbbLogoJalsafen.Text = " ";
            // 
            // tbbStates
            // 
            this.tbbStates.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbbStates.Image = ((System.Drawing.Image)(resources.GetObject("tbbStates.Image")));
            this.tbbStates.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbStates.Name = "tbbStates";
            this.tbbStates.Size = new System.Drawing.Size(49, 22);
            this.tbbStates.Text = "Estados";
            this.tbbStates.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.tbbStates.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // tbbSimulate
            // 
            this.tbbSimulate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbbSimulate.Image = ((System.Drawing.Image)(resources.GetObject("tbbSimulate.Image")));
            this.tbbSimulate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbSimulate.Name = "tbbSimulate";
            this.tbbSimulate.Size = new System.Drawing.Size(72, 22);
            this.tbbSimulate.Text = "Info Estados";
            this.tbbSimulate.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // cmenu1
            // 
            this.cmenu1.Name = "contextMenuStrip1";
            this.cmenu1.ShowImageMargin = false;
            this.cmenu1.Size = new System.Drawing.Size(36, 4);
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.Description = "Selecciona el directorio por defecto donde se almacenarán y buscarán los archivos de la aplicación.";
            this.folderBrowserDialog1.RootFolder = System.Environment.SpecialFolder.MyComputer;
            this.folderBrowserDialog1.SelectedPath = "C:\\Documents and Settings\\usuario.EJEMPLO\\Mis documentos";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "jalsafen";
            this.openFileDialog1.Filter = "Proyectos Jalsafen | *.jalsafen";
            this.openFileDialog1.Title = "Cargar proyecto de Jalsafen";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "jalsafen";
            this.saveFileDialog1.Filter = "Proyecto Jalsafen | *.jalsafen";
            this.saveFileDialog1.Title = "Salvar proyecto de Jalsafen";
            // 
            // saveTemplateDialog
            // 
            this.saveTemplateDialog.DefaultExt = "icafirat";
            this.saveTemplateDialog.Filter = "Plantilla de firme bituminoso | *.icafirat";
            this.saveTemplateDialog.Title = "Salvar plantilla de Jalsafen";
            // 
            // updatesNotifier1
            // 
            this.updatesNotifier1.BallonTipDelay = 100;
            this.updatesNotifier1.ProductName = "JALSAFEN 2006";
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(884, 612);
            this.Controls.Add(this.toolStripContainer1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuMain;
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "I C A F I R - 2 0 0 6";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.toolStripContainer1.BottomToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.BottomToolStripPanel.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.splitContainerApp.Panel1.ResumeLayout(false);
            this.splitContainerApp.Panel2.ResumeLayout(false);
            this.splitContainerApp.ResumeLayout(false);
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            this.splitContainerMain.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgridErrors)).EndInit();
            this.menuMain.ResumeLayout(false);
            this.menuMain.PerformLayout();
            this.tbarMain.ResumeLayout(false);
            this.tbarMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.ToolStrip tbarMain;
        private System.Windows.Forms.MenuStrip menuMain;
        private System.Windows.Forms.ToolStripMenuItem mitemFile;
        private System.Windows.Forms.ToolStripMenuItem mitemExit;
        private System.Windows.Forms.ToolStripMenuItem mitemEdit;
        private System.Windows.Forms.ToolStripMenuItem mitemUndo;
        private System.Windows.Forms.ToolStripMenuItem mitemRedo;
        private System.Windows.Forms.ContextMenuStrip cmenu1;
        private System.Windows.Forms.ToolStripLabel tbbLogoJalsafen;
        private System.Windows.Forms.ToolStripMenuItem mitemOpen;
        private System.Windows.Forms.ToolStripMenuItem mitemSave;
        private System.Windows.Forms.ToolStripMenuItem mitemSaveAs;
        private System.Windows.Forms.ToolStripMenuItem mitemNew;
        private System.Windows.Forms.ToolStripSeparator mitemSeparator1;
        private System.Windows.Forms.ToolStripSeparator mitemSeparator2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStripSplitButton tbbRedoCmd;
        private System.Windows.Forms.ToolStripSplitButton tbbUndoCmd;
        private System.Windows.Forms.ToolStripButton newToolStripButton;
        private System.Windows.Forms.ToolStripButton openToolStripButton;
        private System.Windows.Forms.ToolStripButton tbbSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripButton tbbCut;
        private System.Windows.Forms.ToolStripButton tbbCopy;
        private System.Windows.Forms.ToolStripButton tbbPaste;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tbbHelp;
        private System.Windows.Forms.ToolStripMenuItem mitemHelp;
        private System.Windows.Forms.ToolStripMenuItem mitemAbout;
        private System.Windows.Forms.ToolStripMenuItem mitemHelpMaterials;
        private System.Windows.Forms.ToolStripSeparator mitemSeparator3;
        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.DataGridView dgridErrors;
        private System.Windows.Forms.ToolStripButton tbbCalc;
        private System.Windows.Forms.ToolStripButton tbbListErrorMode;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tbbStates;
        private System.Windows.Forms.ToolStripMenuItem mitemTools;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripMenuItem mitemClose;
        private System.Windows.Forms.ToolStripStatusLabel statusLabelIOInfo;
        private System.Windows.Forms.ToolStripButton tbbSimulate;
        private System.Windows.Forms.ToolStripMenuItem informesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mitemCalcResultReport;
        private System.Windows.Forms.ToolStripMenuItem mitemOptions;
        private System.Windows.Forms.ToolStripMenuItem mitemWorkReport;
        private System.Windows.Forms.ToolStripMenuItem mitemSaveAsTemplate;
        private System.Windows.Forms.SaveFileDialog saveTemplateDialog;
        private System.Windows.Forms.ToolStripMenuItem mitemRecentFiles;
        private System.Windows.Forms.ToolStripSeparator mitemSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton bttMainReport;
        private System.Windows.Forms.ToolStripButton bttCalcReport;
        private System.Windows.Forms.ToolStripMenuItem mitemProjectReport;
        private System.Windows.Forms.ToolStripButton bttJalsafenReport;
        private System.Windows.Forms.ToolStripMenuItem mitemHelpContents;
        private System.Windows.Forms.SplitContainer splitContainerApp;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnId;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type;
        private System.Windows.Forms.DataGridViewImageColumn ErrorIcon;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn IdHelp;
        private System.Windows.Forms.DataGridViewLinkColumn SeeHelp;
        private TALVINOR.Controls.UCContextHelp ucContextHelp;
        private WELDAVIK.Windows.Deployment.UpdatesNotifier updatesNotifier1;
        private System.Windows.Forms.ToolStripMenuItem mitemUpdates;
    }
}
