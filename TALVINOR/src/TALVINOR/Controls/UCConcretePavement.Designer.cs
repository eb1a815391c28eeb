namespace TALVINOR.Controls
{
    partial class UCConcretePavement
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCConcretePavement));
            this.comboMaterial = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chbPins = new System.Windows.Forms.CheckBox();
            this.chbBorders = new System.Windows.Forms.CheckBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.flowLayoutPanelSections = new System.Windows.Forms.FlowLayoutPanel();
            this.labelMessage = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.multiLayerSection1 = new MultiLayerSection();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.panelContent.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanelSections.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.flowLayoutPanelSections);
            this.panelContent.Controls.Add(this.labelMessage);
            this.panelContent.Controls.Add(this.flowLayoutPanel1);
            this.panelContent.Size = new System.Drawing.Size(635, 299);
            // 
            // comboMaterial
            // 
            this.comboMaterial.FormattingEnabled = true;
            this.comboMaterial.Location = new System.Drawing.Point(63, 0);
            this.comboMaterial.Name = "comboMaterial";
            this.comboMaterial.Size = new System.Drawing.Size(240, 21);
            this.comboMaterial.TabIndex = 0;
            this.comboMaterial.SelectionChangeCommitted += new System.EventHandler(this.comboMaterial_SelectionChangeCommitted);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(-3, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Pavmiento:";
            // 
            // chbPins
            // 
            this.chbPins.AutoSize = true;
            this.chbPins.Location = new System.Drawing.Point(317, 3);
            this.chbPins.Name = "chbPins";
            this.chbPins.Size = new System.Drawing.Size(76, 17);
            this.chbPins.TabIndex = 2;
            this.chbPins.Text = "Pasadores";
            this.chbPins.UseVisualStyleBackColor = true;
            this.chbPins.CheckedChanged += new System.EventHandler(this.chbPins_CheckedChanged);
            // 
            // chbBorders
            // 
            this.chbBorders.AutoSize = true;
            this.chbBorders.Location = new System.Drawing.Point(399, 3);
            this.chbBorders.Name = "chbBorders";
            this.chbBorders.Size = new System.Drawing.Size(126, 17);
            this.chbBorders.TabIndex = 3;
            this.chbBorders.Text = "Arcenes de hormigón";
            this.chbBorders.UseVisualStyleBackColor = true;
            this.chbBorders.CheckedChanged += new System.EventHandler(this.chbBorders_CheckedChanged);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.panel1);
            this.flowLayoutPanel1.Controls.Add(this.chbPins);
            this.flowLayoutPanel1.Controls.Add(this.chbBorders);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(635, 31);
            this.flowLayoutPanel1.TabIndex = 4;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.comboMaterial);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(308, 24);
            this.panel1.TabIndex = 5;
            // 
            // flowLayoutPanelSections
            // 
            this.flowLayoutPanelSections.AutoScroll = true;
            this.flowLayoutPanelSections.Controls.Add(this.panel2);
            this.flowLayoutPanelSections.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelSections.Location = new System.Drawing.Point(0, 61);
            this.flowLayoutPanelSections.Name = "flowLayoutPanelSections";
            this.flowLayoutPanelSections.Size = new System.Drawing.Size(635, 238);
            this.flowLayoutPanelSections.TabIndex = 5;
            // 
            // labelMessage
            // 
            this.labelMessage.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelMessage.ForeColor = System.Drawing.Color.RoyalBlue;
            this.labelMessage.Location = new System.Drawing.Point(0, 31);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(635, 30);
            this.labelMessage.TabIndex = 6;
            this.labelMessage.Text = "label2";
            this.labelMessage.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.radioButton1);
            this.panel2.Controls.Add(this.multiLayerSection1);
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(240, 150);
            this.panel2.TabIndex = 0;
            // 
            // multiLayerSection1
            // 
            this.multiLayerSection1.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.multiLayerSection1.ElementsBase = 2;
            this.multiLayerSection1.LayerHeight = 20;
            this.multiLayerSection1.Layers = ((ObdeRix.Base.LayerList)(resources.GetObject("multiLayerSection1.Layers")));
            this.multiLayerSection1.Location = new System.Drawing.Point(15, 28);
            this.multiLayerSection1.MarginBottom = 0;
            this.multiLayerSection1.MarginLaterals = 0;
            this.multiLayerSection1.Name = "multiLayerSection1";
            this.multiLayerSection1.PlatformType = ObdeRix.Base.PlatformType.Pavement;
            this.multiLayerSection1.Size = new System.Drawing.Size(210, 60);
            this.multiLayerSection1.Slope = 8;
            this.multiLayerSection1.TabIndex = 0;
            this.multiLayerSection1.Text = "multiLayerSection1";
            this.multiLayerSection1.TopText = "";
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(15, 5);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(81, 17);
            this.radioButton1.TabIndex = 1;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Seleccionar";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // UCConcretePavement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ImageError = global::TALVINOR.Properties.Resources.SeccionFirme_g_x;
            this.ImageOK = global::TALVINOR.Properties.Resources.SeccionFirme_g;
            this.Name = "UCConcretePavement";
            this.Size = new System.Drawing.Size(635, 339);
            this.Title = "Pavimento de Hormigón";
            this.panelContent.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flowLayoutPanelSections.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboMaterial;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.CheckBox chbBorders;
        private System.Windows.Forms.CheckBox chbPins;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelSections;
        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton radioButton1;
        private MultiLayerSection multiLayerSection1;
    }
}
