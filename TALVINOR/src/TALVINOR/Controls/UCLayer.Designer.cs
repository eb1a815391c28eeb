namespace TALVINOR.Controls {
    
    
    public partial class UCLayer : global::System.Windows.Forms.UserControl {


        
        private global::System.Windows.Forms.ComboBox comboMaterials;
        
        private global::System.Windows.Forms.NumericUpDown tboxThick;
        
        private global::System.Windows.Forms.Button btAddLayer;
        
        private global::System.Windows.Forms.Button btDeleteLayer;
        
        private global::System.Windows.Forms.ImageList imglist16;
        
        private global::System.Windows.Forms.ToolTip toolTipLayer;
        
        private global::System.Windows.Forms.TextBox tboxThickIndef;
        
        private global::System.Windows.Forms.TextBox tboxThickNA;
        
        private global::System.Windows.Forms.TextBox tboxMaterial;
        
        private global::System.Windows.Forms.ErrorProvider eProvWarning;
        
        private global::System.Windows.Forms.ErrorProvider eProvError;
        
        private global::System.Windows.Forms.Label label1;
        
        private UCLayerExtraInfo ucExtraInfo;
        
        private global::System.Windows.Forms.ErrorProvider eProvInfo;
        
        private System.ComponentModel.IContainer components = null;
        
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Windows Form Designer generated code
        
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCLayer));
            this.comboMaterials = new System.Windows.Forms.ComboBox();
            this.tboxThick = new System.Windows.Forms.NumericUpDown();
            this.btAddLayer = new System.Windows.Forms.Button();
            this.imglist16 = new System.Windows.Forms.ImageList(this.components);
            this.btDeleteLayer = new System.Windows.Forms.Button();
            this.toolTipLayer = new System.Windows.Forms.ToolTip(this.components);
            this.tboxThickIndef = new System.Windows.Forms.TextBox();
            this.tboxThickNA = new System.Windows.Forms.TextBox();
            this.tboxMaterial = new System.Windows.Forms.TextBox();
            this.eProvWarning = new System.Windows.Forms.ErrorProvider(this.components);
            this.eProvError = new System.Windows.Forms.ErrorProvider(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.eProvInfo = new System.Windows.Forms.ErrorProvider(this.components);
            this.ucExtraInfo = new UCLayerExtraInfo();
            ((System.ComponentModel.ISupportInitialize)(this.tboxThick)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eProvWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eProvError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eProvInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // comboMaterials
            // 
            this.comboMaterials.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboMaterials.DropDownWidth = 200;
            this.comboMaterials.FormattingEnabled = true;
            this.comboMaterials.Location = new System.Drawing.Point(55, 1);
            this.comboMaterials.Margin = new System.Windows.Forms.Padding(2);
            this.comboMaterials.MaxDropDownItems = 10;
            this.comboMaterials.Name = "comboMaterials";
            this.comboMaterials.Size = new System.Drawing.Size(190, 21);
            this.comboMaterials.TabIndex = 0;
            this.comboMaterials.SelectionChangeCommitted += new System.EventHandler(this.comboMateriales_SelectionChangeCommitted);
            // 
            // tboxThick
            // 
            this.tboxThick.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tboxThick.BackColor = System.Drawing.SystemColors.Window;
            this.tboxThick.Location = new System.Drawing.Point(249, 1);
            this.tboxThick.Maximum = new decimal(new int[] {
                    999,
                    0,
                    0,
                    0});
            this.tboxThick.Name = "tboxThick";
            this.tboxThick.Size = new System.Drawing.Size(59, 20);
            this.tboxThick.TabIndex = 1;
            this.tboxThick.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tboxThick.Controls[1].BringToFront(); // Mono docks the text box under the spin buttons otherwise, hiding right-aligned digits
            this.tboxThick.Enter += new System.EventHandler(this.tboxThick_Enter);
            this.tboxThick.Leave += new System.EventHandler(this.tboxThick_Leave);
            // 
            // btAddLayer
            // 
            this.btAddLayer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btAddLayer.Image = ((System.Drawing.Image)(resources.GetObject("btAddLayer.Image")));
            this.btAddLayer.Location = new System.Drawing.Point(397, 0);
            this.btAddLayer.Name = "btAddLayer";
            this.btAddLayer.Size = new System.Drawing.Size(21, 22);
            this.btAddLayer.TabIndex = 3;
            this.btAddLayer.UseVisualStyleBackColor = true;
            this.btAddLayer.Visible = false;
            this.btAddLayer.Click += new System.EventHandler(this.btAddLayer_Click);
            // 
            // imglist16
            // 
            this.imglist16.TransparentColor = System.Drawing.Color.Transparent;
            this.imglist16.Images.Add("", new System.Drawing.Bitmap(16, 16));
            this.imglist16.Images.Add("", new System.Drawing.Bitmap(16, 16));
            this.imglist16.Images.Add("", new System.Drawing.Bitmap(16, 16));
            this.imglist16.Images.Add("", new System.Drawing.Bitmap(16, 16));
            // 
            // btDeleteLayer
            // 
            this.btDeleteLayer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btDeleteLayer.ImageIndex = 0;
            this.btDeleteLayer.ImageList = this.imglist16;
            this.btDeleteLayer.Location = new System.Drawing.Point(418, 0);
            this.btDeleteLayer.Name = "btDeleteLayer";
            this.btDeleteLayer.Size = new System.Drawing.Size(21, 22);
            this.btDeleteLayer.TabIndex = 4;
            this.btDeleteLayer.UseVisualStyleBackColor = true;
            this.btDeleteLayer.Visible = false;
            this.btDeleteLayer.Click += new System.EventHandler(this.btDeleteLayer_Click);
            // 
            // toolTipLayer
            // 
            this.toolTipLayer.AutomaticDelay = 0;
            this.toolTipLayer.IsBalloon = true;
            this.toolTipLayer.ShowAlways = true;
            this.toolTipLayer.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // tboxThickIndef
            // 
            this.tboxThickIndef.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tboxThickIndef.BackColor = System.Drawing.Color.White;
            this.tboxThickIndef.Location = new System.Drawing.Point(249, 1);
            this.tboxThickIndef.Name = "tboxThickIndef";
            this.tboxThickIndef.ReadOnly = true;
            this.tboxThickIndef.Size = new System.Drawing.Size(59, 20);
            this.tboxThickIndef.TabIndex = 6;
            this.tboxThickIndef.TabStop = false;
            this.tboxThickIndef.Text = "Indefinido";
            this.tboxThickIndef.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tboxThickIndef.Visible = false;
            // 
            // tboxThickNA
            // 
            this.tboxThickNA.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tboxThickNA.BackColor = System.Drawing.Color.White;
            this.tboxThickNA.Location = new System.Drawing.Point(249, 1);
            this.tboxThickNA.Name = "tboxThickNA";
            this.tboxThickNA.ReadOnly = true;
            this.tboxThickNA.Size = new System.Drawing.Size(59, 20);
            this.tboxThickNA.TabIndex = 7;
            this.tboxThickNA.TabStop = false;
            this.tboxThickNA.Text = "N/A";
            this.tboxThickNA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tboxThickNA.Visible = false;
            // 
            // tboxMaterial
            // 
            this.tboxMaterial.BackColor = System.Drawing.Color.White;
            this.tboxMaterial.Location = new System.Drawing.Point(55, 1);
            this.tboxMaterial.Name = "tboxMaterial";
            this.tboxMaterial.ReadOnly = true;
            this.tboxMaterial.Size = new System.Drawing.Size(190, 20);
            this.tboxMaterial.TabIndex = 8;
            this.tboxMaterial.TabStop = false;
            this.tboxMaterial.Visible = false;
            // 
            // eProvWarning
            // 
            this.eProvWarning.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.eProvWarning.ContainerControl = this;
            this.eProvWarning.Icon = ((System.Drawing.Icon)(resources.GetObject("eProvWarning.Icon")));
            // 
            // eProvError
            // 
            this.eProvError.BlinkRate = 200;
            this.eProvError.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.eProvError.ContainerControl = this;
            this.eProvError.Icon = ((System.Drawing.Icon)(resources.GetObject("eProvError.Icon")));
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Silver;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(3, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 1);
            this.label1.TabIndex = 9;
            // 
            // eProvInfo
            // 
            this.eProvInfo.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.eProvInfo.ContainerControl = this;
            this.eProvInfo.Icon = ((System.Drawing.Icon)(resources.GetObject("eProvInfo.Icon")));
            // 
            // ucExtraInfo
            // 
            this.ucExtraInfo.Location = new System.Drawing.Point(312, 0);
            this.ucExtraInfo.Name = "ucExtraInfo";
            this.ucExtraInfo.Size = new System.Drawing.Size(82, 22);
            this.ucExtraInfo.TabIndex = 10;
            this.ucExtraInfo.Validated += new System.EventHandler(this.ucExtraInfo_Validated);
            // 
            // UCLayer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ucExtraInfo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btDeleteLayer);
            this.Controls.Add(this.btAddLayer);
            this.Controls.Add(this.comboMaterials);
            this.Controls.Add(this.tboxMaterial);
            this.Controls.Add(this.tboxThick);
            this.Controls.Add(this.tboxThickIndef);
            this.Controls.Add(this.tboxThickNA);
            this.Name = "UCLayer";
            this.Size = new System.Drawing.Size(443, 22);
            ((System.ComponentModel.ISupportInitialize)(this.tboxThick)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eProvWarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eProvError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eProvInfo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
