namespace TALVINOR
{
    partial class FrmOptions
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
            this.tabOptions = new System.Windows.Forms.TabControl();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.gboxDirectories = new System.Windows.Forms.GroupBox();
            this.lblProjectsDir = new System.Windows.Forms.Label();
            this.tboxProjectsDir = new System.Windows.Forms.TextBox();
            this.btProjectsDir = new System.Windows.Forms.Button();
            this.lblTemplatesDir = new System.Windows.Forms.Label();
            this.tboxTemplatesDir = new System.Windows.Forms.TextBox();
            this.btTemplatesDir = new System.Windows.Forms.Button();
            this.chkShowAllErrors = new System.Windows.Forms.CheckBox();
            this.chkRecalculateKP = new System.Windows.Forms.CheckBox();
            this.tabLayers = new System.Windows.Forms.TabPage();
            this.tlpLayers = new System.Windows.Forms.TableLayoutPanel();
            this.lblHeaderZone = new System.Windows.Forms.Label();
            this.lblHeaderMaterial = new System.Windows.Forms.Label();
            this.lblHeaderThickness = new System.Windows.Forms.Label();
            this.lblHeaderCBR = new System.Windows.Forms.Label();
            this.btAccept = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.tabOptions.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.gboxDirectories.SuspendLayout();
            this.tabLayers.SuspendLayout();
            this.tlpLayers.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabOptions
            // 
            this.tabOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabOptions.Controls.Add(this.tabGeneral);
            this.tabOptions.Controls.Add(this.tabLayers);
            this.tabOptions.Location = new System.Drawing.Point(8, 8);
            this.tabOptions.Name = "tabOptions";
            this.tabOptions.SelectedIndex = 0;
            this.tabOptions.Size = new System.Drawing.Size(544, 292);
            this.tabOptions.TabIndex = 0;
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.gboxDirectories);
            this.tabGeneral.Controls.Add(this.chkShowAllErrors);
            this.tabGeneral.Controls.Add(this.chkRecalculateKP);
            this.tabGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabGeneral.Size = new System.Drawing.Size(536, 266);
            this.tabGeneral.TabIndex = 0;
            this.tabGeneral.Text = "General";
            this.tabGeneral.UseVisualStyleBackColor = true;
            // 
            // gboxDirectories
            // 
            this.gboxDirectories.Controls.Add(this.lblProjectsDir);
            this.gboxDirectories.Controls.Add(this.tboxProjectsDir);
            this.gboxDirectories.Controls.Add(this.btProjectsDir);
            this.gboxDirectories.Controls.Add(this.lblTemplatesDir);
            this.gboxDirectories.Controls.Add(this.tboxTemplatesDir);
            this.gboxDirectories.Controls.Add(this.btTemplatesDir);
            this.gboxDirectories.Location = new System.Drawing.Point(10, 10);
            this.gboxDirectories.Name = "gboxDirectories";
            this.gboxDirectories.Size = new System.Drawing.Size(514, 128);
            this.gboxDirectories.TabIndex = 0;
            this.gboxDirectories.TabStop = false;
            this.gboxDirectories.Text = "Directorios";
            // 
            // lblProjectsDir
            // 
            this.lblProjectsDir.AutoSize = true;
            this.lblProjectsDir.Location = new System.Drawing.Point(10, 22);
            this.lblProjectsDir.Name = "lblProjectsDir";
            this.lblProjectsDir.Size = new System.Drawing.Size(120, 13);
            this.lblProjectsDir.TabIndex = 0;
            this.lblProjectsDir.Text = "Directorio de proyectos:";
            // 
            // tboxProjectsDir
            // 
            this.tboxProjectsDir.Location = new System.Drawing.Point(10, 40);
            this.tboxProjectsDir.Name = "tboxProjectsDir";
            this.tboxProjectsDir.Size = new System.Drawing.Size(458, 20);
            this.tboxProjectsDir.TabIndex = 1;
            // 
            // btProjectsDir
            // 
            this.btProjectsDir.Location = new System.Drawing.Point(474, 38);
            this.btProjectsDir.Name = "btProjectsDir";
            this.btProjectsDir.Size = new System.Drawing.Size(30, 23);
            this.btProjectsDir.TabIndex = 2;
            this.btProjectsDir.Text = "...";
            this.btProjectsDir.UseVisualStyleBackColor = true;
            this.btProjectsDir.Click += new System.EventHandler(this.btProjectsDir_Click);
            // 
            // lblTemplatesDir
            // 
            this.lblTemplatesDir.AutoSize = true;
            this.lblTemplatesDir.Location = new System.Drawing.Point(10, 72);
            this.lblTemplatesDir.Name = "lblTemplatesDir";
            this.lblTemplatesDir.Size = new System.Drawing.Size(120, 13);
            this.lblTemplatesDir.TabIndex = 3;
            this.lblTemplatesDir.Text = "Directorio de plantillas:";
            // 
            // tboxTemplatesDir
            // 
            this.tboxTemplatesDir.Location = new System.Drawing.Point(10, 90);
            this.tboxTemplatesDir.Name = "tboxTemplatesDir";
            this.tboxTemplatesDir.Size = new System.Drawing.Size(458, 20);
            this.tboxTemplatesDir.TabIndex = 4;
            // 
            // btTemplatesDir
            // 
            this.btTemplatesDir.Location = new System.Drawing.Point(474, 88);
            this.btTemplatesDir.Name = "btTemplatesDir";
            this.btTemplatesDir.Size = new System.Drawing.Size(30, 23);
            this.btTemplatesDir.TabIndex = 5;
            this.btTemplatesDir.Text = "...";
            this.btTemplatesDir.UseVisualStyleBackColor = true;
            this.btTemplatesDir.Click += new System.EventHandler(this.btTemplatesDir_Click);
            // 
            // chkShowAllErrors
            // 
            this.chkShowAllErrors.AutoSize = true;
            this.chkShowAllErrors.Location = new System.Drawing.Point(14, 152);
            this.chkShowAllErrors.Name = "chkShowAllErrors";
            this.chkShowAllErrors.Size = new System.Drawing.Size(300, 17);
            this.chkShowAllErrors.TabIndex = 1;
            this.chkShowAllErrors.Text = "Mostrar los errores de todo el proyecto (no sólo los del elemento seleccionado)";
            this.chkShowAllErrors.UseVisualStyleBackColor = true;
            // 
            // chkRecalculateKP
            // 
            this.chkRecalculateKP.AutoSize = true;
            this.chkRecalculateKP.Location = new System.Drawing.Point(14, 178);
            this.chkRecalculateKP.Name = "chkRecalculateKP";
            this.chkRecalculateKP.Size = new System.Drawing.Size(300, 17);
            this.chkRecalculateKP.TabIndex = 2;
            this.chkRecalculateKP.Text = "Recalcular los puntos kilométricos al modificar tramos y subtramos";
            this.chkRecalculateKP.UseVisualStyleBackColor = true;
            // 
            // tabLayers
            // 
            this.tabLayers.Controls.Add(this.tlpLayers);
            this.tabLayers.Location = new System.Drawing.Point(4, 22);
            this.tabLayers.Name = "tabLayers";
            this.tabLayers.Padding = new System.Windows.Forms.Padding(3);
            this.tabLayers.Size = new System.Drawing.Size(536, 266);
            this.tabLayers.TabIndex = 1;
            this.tabLayers.Text = "Capas por defecto";
            this.tabLayers.UseVisualStyleBackColor = true;
            // 
            // tlpLayers
            // 
            this.tlpLayers.ColumnCount = 4;
            this.tlpLayers.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 185F));
            this.tlpLayers.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLayers.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tlpLayers.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tlpLayers.Controls.Add(this.lblHeaderZone, 0, 0);
            this.tlpLayers.Controls.Add(this.lblHeaderMaterial, 1, 0);
            this.tlpLayers.Controls.Add(this.lblHeaderThickness, 2, 0);
            this.tlpLayers.Controls.Add(this.lblHeaderCBR, 3, 0);
            this.tlpLayers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpLayers.Location = new System.Drawing.Point(3, 3);
            this.tlpLayers.Name = "tlpLayers";
            this.tlpLayers.RowCount = 1;
            this.tlpLayers.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tlpLayers.Size = new System.Drawing.Size(530, 260);
            this.tlpLayers.TabIndex = 0;
            // 
            // lblHeaderZone
            // 
            this.lblHeaderZone.AutoSize = true;
            this.lblHeaderZone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblHeaderZone.Name = "lblHeaderZone";
            this.lblHeaderZone.Text = "Zona";
            // 
            // lblHeaderMaterial
            // 
            this.lblHeaderMaterial.AutoSize = true;
            this.lblHeaderMaterial.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblHeaderMaterial.Name = "lblHeaderMaterial";
            this.lblHeaderMaterial.Text = "Material";
            // 
            // lblHeaderThickness
            // 
            this.lblHeaderThickness.AutoSize = true;
            this.lblHeaderThickness.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblHeaderThickness.Name = "lblHeaderThickness";
            this.lblHeaderThickness.Text = "Espesor (cm)";
            // 
            // lblHeaderCBR
            // 
            this.lblHeaderCBR.AutoSize = true;
            this.lblHeaderCBR.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblHeaderCBR.Name = "lblHeaderCBR";
            this.lblHeaderCBR.Text = "CBR";
            // 
            // btAccept
            // 
            this.btAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btAccept.Location = new System.Drawing.Point(396, 308);
            this.btAccept.Name = "btAccept";
            this.btAccept.Size = new System.Drawing.Size(75, 23);
            this.btAccept.TabIndex = 1;
            this.btAccept.Text = "Aceptar";
            this.btAccept.UseVisualStyleBackColor = true;
            this.btAccept.Click += new System.EventHandler(this.btAccept_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(477, 308);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 2;
            this.btCancel.Text = "Cancelar";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.Description = "Selecciona el directorio por defecto donde se almacenarán y buscarán los archivos de la aplicación.";
            this.folderBrowserDialog.RootFolder = System.Environment.SpecialFolder.MyComputer;
            // 
            // FrmOptions
            // 
            this.AcceptButton = this.btAccept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(560, 340);
            this.Controls.Add(this.tabOptions);
            this.Controls.Add(this.btAccept);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Opciones";
            this.tabOptions.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tabGeneral.PerformLayout();
            this.gboxDirectories.ResumeLayout(false);
            this.gboxDirectories.PerformLayout();
            this.tabLayers.ResumeLayout(false);
            this.tlpLayers.ResumeLayout(false);
            this.tlpLayers.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabOptions;
        private System.Windows.Forms.TabPage tabGeneral;
        private System.Windows.Forms.GroupBox gboxDirectories;
        private System.Windows.Forms.Label lblProjectsDir;
        private System.Windows.Forms.TextBox tboxProjectsDir;
        private System.Windows.Forms.Button btProjectsDir;
        private System.Windows.Forms.Label lblTemplatesDir;
        private System.Windows.Forms.TextBox tboxTemplatesDir;
        private System.Windows.Forms.Button btTemplatesDir;
        private System.Windows.Forms.CheckBox chkShowAllErrors;
        private System.Windows.Forms.CheckBox chkRecalculateKP;
        private System.Windows.Forms.TabPage tabLayers;
        private System.Windows.Forms.TableLayoutPanel tlpLayers;
        private System.Windows.Forms.Label lblHeaderZone;
        private System.Windows.Forms.Label lblHeaderMaterial;
        private System.Windows.Forms.Label lblHeaderThickness;
        private System.Windows.Forms.Label lblHeaderCBR;
        private System.Windows.Forms.Button btAccept;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
    }
}
