using System;

namespace TALVINOR.Controls {
    partial class UCDocumentTree {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        ///<summary>Initialize tree structure of project/stretches/substretches</summary>
        private void InitializeNodeStructures() {
            m_treeNodeDefaultBase = new JalsafenTreeNode();
            m_treeNodeDefaultBase.NodeFont = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            m_treeNodeDefaultBase.ForeColor = System.Drawing.Color.Black;
            m_treeNodeDefaultBase.ContextMenuStrip = this.contextMenuTree;

            //
            // m_treeNodeProjectBase
            //
            m_treeNodeProjectBase = new JalsafenTreeNode();
            m_treeNodeProjectBase.Text = Properties.Resources.NodeTitle_Project;
            m_treeNodeProjectBase.NodeFont = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            m_treeNodeProjectBase.ForeColor = System.Drawing.Color.Black;
            m_treeNodeProjectBase.ValidImageIndex = 2;
            m_treeNodeProjectBase.InvalidImageIndex = 9;
            m_treeNodeProjectBase.SetValid(true);
            m_treeNodeProjectBase.ContextMenuStrip = this.contextMenuTree;

            //
            // m_treeNodeStretchBase
            //
            m_treeNodeStretchBase = new JalsafenTreeNode();
            m_treeNodeStretchBase.NodeFont = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            m_treeNodeStretchBase.ForeColor = System.Drawing.Color.Black;
            m_treeNodeStretchBase.InvalidImageIndex = 11;
            m_treeNodeStretchBase.ValidImageIndex = 4;
            m_treeNodeStretchBase.SetValid(true);
            m_treeNodeStretchBase.ContextMenuStrip = this.contextMenuTree;
            // Create Traffic data
            var nodeT = (JalsafenTreeNode)m_treeNodeDefaultBase.Clone();
            nodeT.Text = Properties.Resources.NodeTitle_Traffic;
            nodeT.InvalidImageIndex = 12;
            nodeT.ValidImageIndex = 5;
            nodeT.SetValid(true);
            m_treeNodeStretchBase.Nodes.Add(nodeT);
            // Create Section data
            var nodeS = (JalsafenTreeNode)m_treeNodeDefaultBase.Clone();
            nodeS.Text = Properties.Resources.NodeTitle_Section;
            nodeS.InvalidImageIndex = 13;
            nodeS.ValidImageIndex = 6;
            nodeS.SetValid(true);
            m_treeNodeStretchBase.Nodes.Add(nodeS);

            //
            // m_treeNodeSubstretchBase
            //
            m_treeNodeSubstretchBase = new JalsafenTreeNode();
            m_treeNodeSubstretchBase.NodeFont = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            m_treeNodeSubstretchBase.ForeColor = System.Drawing.Color.Black;
            m_treeNodeSubstretchBase.InvalidImageIndex = 14;
            m_treeNodeSubstretchBase.ValidImageIndex = 7;
            m_treeNodeSubstretchBase.SetValid(true);
            m_treeNodeSubstretchBase.ContextMenuStrip = this.contextMenuTree;
            //Create child node
            var nodeSec = (JalsafenTreeNode)m_treeNodeDefaultBase.Clone();
            nodeSec.Text = Properties.Resources.NodeTitle_Section;
            nodeSec.InvalidImageIndex = 15;
            nodeSec.ValidImageIndex = 8;
            nodeSec.SetValid(true);
            m_treeNodeSubstretchBase.Nodes.Add(nodeSec);

        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCDocumentTree));
            this.treeData = new System.Windows.Forms.TreeView();
            this.contextMenuTree = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemAddElement = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDuplicate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemUp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDown = new System.Windows.Forms.ToolStripMenuItem();
            this.imageListIconos = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tbbAddElement = new System.Windows.Forms.ToolStripButton();
            this.tbbDuplicate = new System.Windows.Forms.ToolStripButton();
            this.tbbDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbbUp = new System.Windows.Forms.ToolStripButton();
            this.tbbDown = new System.Windows.Forms.ToolStripButton();
            this.panelContent.SuspendLayout();
            this.contextMenuTree.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grTitle
            // 
            this.grTitle.Size = new System.Drawing.Size(178, 23);
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.treeData);
            this.panelContent.Controls.Add(this.toolStrip1);
            this.panelContent.Size = new System.Drawing.Size(177, 318);
            // 
            // treeData
            // 
            this.treeData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeData.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeData.HideSelection = false;
            this.treeData.ImageIndex = 0;
            this.treeData.ImageList = this.imageListIconos;
            this.treeData.Indent = 28;
            this.treeData.ItemHeight = 20;
            this.treeData.Location = new System.Drawing.Point(0, 25);
            this.treeData.Margin = new System.Windows.Forms.Padding(1);
            this.treeData.Name = "treeData";
            this.treeData.SelectedImageIndex = 0;
            this.treeData.ShowNodeToolTips = true;
            this.treeData.Size = new System.Drawing.Size(177, 293);
            this.treeData.TabIndex = 0;
            this.treeData.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeData_AfterSelect);
            this.treeData.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeData_NodeMouseClick);
            this.treeData.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeData_BeforeSelect);
            // 
            // contextMenuTree
            // 
            this.contextMenuTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemAddElement,
            this.toolStripMenuItemDuplicate,
            this.toolStripMenuItemDelete,
            this.toolStripMenuItemUp,
            this.toolStripMenuItemDown});
            this.contextMenuTree.Name = "contextMenuTree";
            this.contextMenuTree.Size = new System.Drawing.Size(171, 114);
            // 
            // toolStripMenuItemAddElement
            // 
            this.toolStripMenuItemAddElement.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemAddElement.Image")));
            this.toolStripMenuItemAddElement.Name = "toolStripMenuItemAddElement";
            this.toolStripMenuItemAddElement.Size = new System.Drawing.Size(170, 22);
            this.toolStripMenuItemAddElement.Text = "Añadir Elemento";
            this.toolStripMenuItemAddElement.Click += new System.EventHandler(this.tbbAddElement_Click);
            // 
            // toolStripMenuItemDuplicate
            // 
            this.toolStripMenuItemDuplicate.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemDuplicate.Image")));
            this.toolStripMenuItemDuplicate.Name = "toolStripMenuItemDuplicate";
            this.toolStripMenuItemDuplicate.Size = new System.Drawing.Size(170, 22);
            this.toolStripMenuItemDuplicate.Text = "Duplicar Elemento";
            this.toolStripMenuItemDuplicate.Click += new System.EventHandler(this.tbbDuplicate_Click);
            // 
            // toolStripMenuItemDelete
            // 
            this.toolStripMenuItemDelete.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemDelete.Image")));
            this.toolStripMenuItemDelete.Name = "toolStripMenuItemDelete";
            this.toolStripMenuItemDelete.Size = new System.Drawing.Size(170, 22);
            this.toolStripMenuItemDelete.Text = "Borrar";
            this.toolStripMenuItemDelete.Click += new System.EventHandler(this.tbbDelete_Click);
            // 
            // toolStripMenuItemUp
            // 
            this.toolStripMenuItemUp.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemUp.Image")));
            this.toolStripMenuItemUp.Name = "toolStripMenuItemUp";
            this.toolStripMenuItemUp.Size = new System.Drawing.Size(170, 22);
            this.toolStripMenuItemUp.Text = "Subir";
            this.toolStripMenuItemUp.Click += new System.EventHandler(this.tbbUp_Click);
            // 
            // toolStripMenuItemDown
            // 
            this.toolStripMenuItemDown.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemDown.Image")));
            this.toolStripMenuItemDown.Name = "toolStripMenuItemDown";
            this.toolStripMenuItemDown.Size = new System.Drawing.Size(170, 22);
            this.toolStripMenuItemDown.Text = "Bajar";
            this.toolStripMenuItemDown.Click += new System.EventHandler(this.tbbDown_Click);
            // 
            // imageListIconos
            // 
            this.imageListIconos.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListIconos.Images.Add("vacio.png", new System.Drawing.Bitmap(16, 16));
            this.imageListIconos.Images.Add("Jalsafen.png", global::TALVINOR.Properties.Resources.JalsaFen.ToBitmap());
            this.imageListIconos.Images.Add("proyecto.png", global::TALVINOR.Properties.Resources.proyecto);
            this.imageListIconos.Images.Add("datos.png", new System.Drawing.Bitmap(16, 16));
            this.imageListIconos.Images.Add("tramo.png", global::TALVINOR.Properties.Resources.tramo);
            this.imageListIconos.Images.Add("trafico.png", global::TALVINOR.Properties.Resources.trafico);
            this.imageListIconos.Images.Add("SeccionFirme.png", global::TALVINOR.Properties.Resources.SeccionFirme);
            this.imageListIconos.Images.Add("subtramo.png", global::TALVINOR.Properties.Resources.subtramo);
            this.imageListIconos.Images.Add("SeccionCimiento.png", global::TALVINOR.Properties.Resources.SeccionCimiento);
            this.imageListIconos.Images.Add("proyecto_x.png", global::TALVINOR.Properties.Resources.proyecto_x);
            this.imageListIconos.Images.Add("datos_x.png", new System.Drawing.Bitmap(16, 16));
            this.imageListIconos.Images.Add("tramo_x.png", global::TALVINOR.Properties.Resources.tramo_x);
            this.imageListIconos.Images.Add("trafico_x.png", global::TALVINOR.Properties.Resources.trafico_x);
            this.imageListIconos.Images.Add("SeccionFirme_x.png", global::TALVINOR.Properties.Resources.SeccionFirme_x);
            this.imageListIconos.Images.Add("subtramo_x.png", global::TALVINOR.Properties.Resources.subtramo_x);
            this.imageListIconos.Images.Add("SeccionCimiento_x.png", global::TALVINOR.Properties.Resources.SeccionCimiento_x);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackgroundImage = global::TALVINOR.Properties.Resources.backgToolBar;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbbAddElement,
            this.tbbDuplicate,
            this.tbbDelete,
            this.toolStripSeparator1,
            this.tbbUp,
            this.tbbDown});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(177, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tbbAddElement
            // 
            this.tbbAddElement.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbbAddElement.Enabled = false;
            this.tbbAddElement.Image = ((System.Drawing.Image)(resources.GetObject("tbbAddElement.Image")));
            this.tbbAddElement.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbAddElement.Name = "tbbAddElement";
            this.tbbAddElement.Size = new System.Drawing.Size(23, 22);
            this.tbbAddElement.Text = "Añadir";
            this.tbbAddElement.ToolTipText = "Añadir elemento";
            this.tbbAddElement.Click += new System.EventHandler(this.tbbAddElement_Click);
            // 
            // tbbDuplicate
            // 
            this.tbbDuplicate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbbDuplicate.Enabled = false;
            this.tbbDuplicate.Image = ((System.Drawing.Image)(resources.GetObject("tbbDuplicate.Image")));
            this.tbbDuplicate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbDuplicate.Name = "tbbDuplicate";
            this.tbbDuplicate.Size = new System.Drawing.Size(23, 22);
            this.tbbDuplicate.Text = "Duplicar";
            this.tbbDuplicate.ToolTipText = "Duplicar elemento";
            this.tbbDuplicate.Click += new System.EventHandler(this.tbbDuplicate_Click);
            // 
            // tbbDelete
            // 
            this.tbbDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbbDelete.Enabled = false;
            this.tbbDelete.Image = ((System.Drawing.Image)(resources.GetObject("tbbDelete.Image")));
            this.tbbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbDelete.Name = "tbbDelete";
            this.tbbDelete.Size = new System.Drawing.Size(23, 22);
            this.tbbDelete.Text = "Borrar";
            this.tbbDelete.ToolTipText = "Borrar elemento";
            this.tbbDelete.Click += new System.EventHandler(this.tbbDelete_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tbbUp
            // 
            this.tbbUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbbUp.Enabled = false;
            this.tbbUp.Image = ((System.Drawing.Image)(resources.GetObject("tbbUp.Image")));
            this.tbbUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbUp.Name = "tbbUp";
            this.tbbUp.Size = new System.Drawing.Size(23, 22);
            this.tbbUp.Text = "toolStripButton1";
            this.tbbUp.ToolTipText = "Subir elemento";
            this.tbbUp.Click += new System.EventHandler(this.tbbUp_Click);
            // 
            // tbbDown
            // 
            this.tbbDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbbDown.Enabled = false;
            this.tbbDown.Image = ((System.Drawing.Image)(resources.GetObject("tbbDown.Image")));
            this.tbbDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbDown.Name = "tbbDown";
            this.tbbDown.Size = new System.Drawing.Size(23, 22);
            this.tbbDown.Text = "toolStripButton1";
            this.tbbDown.ToolTipText = "Bajar elemento";
            this.tbbDown.Click += new System.EventHandler(this.tbbDown_Click);
            // 
            // UCDocumentTree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "UCDocumentTree";
            this.Size = new System.Drawing.Size(184, 354);
            this.Controls.SetChildIndex(this.grTitle, 0);
            this.Controls.SetChildIndex(this.panelContent, 0);
            this.panelContent.ResumeLayout(false);
            this.panelContent.PerformLayout();
            this.contextMenuTree.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TreeView treeData;
        private System.Windows.Forms.ImageList imageListIconos;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tbbAddElement;
        private System.Windows.Forms.ToolStripButton tbbDelete;
        private System.Windows.Forms.ToolStripButton tbbUp;
        private System.Windows.Forms.ToolStripButton tbbDown;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tbbDuplicate;
        private System.Windows.Forms.ContextMenuStrip contextMenuTree;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAddElement;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDuplicate;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDelete;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUp;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDown;
        private JalsafenTreeNode m_treeNodeProjectBase;
        private JalsafenTreeNode m_treeNodeStretchBase;
        private JalsafenTreeNode m_treeNodeSubstretchBase;
        private JalsafenTreeNode m_treeNodeDefaultBase;
        private DisplayManager m_displaymanager;
    }
}
