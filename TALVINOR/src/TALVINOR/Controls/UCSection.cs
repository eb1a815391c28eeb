using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using ObdeRix;
using ObdeRix.Base;
using TALVINOR.Controls;

namespace TALVINOR.Controls
{
    /// <summary>
    /// UserControl para las secciones de Cimiento y Explanada.
    /// Muestra panel con los controles de las capas de la sección, 
    /// posibilita añadirlas y eliminarlas y muestra botones adicionales 
    /// según el tipo de sección
    /// </summary>
    public class UCSection : JalsafenControl
    {
        #region Atributos

        //Márgenes que deben tener los controles asociados a las capas de la explanada ( y el propio panel contenedor)
        protected const int c_iFirstUCLayerControlIndex = 4;
        protected const int c_iMaxLayers = 10;
        protected const int c_iControlsMargin = 2;

        //Contenedor de la apariencia geométrica de la Sección
        protected MultiLayerSection multilayerSection;
        //Etiqueta de Cabecera de listado de capas a su derecha
        private System.Windows.Forms.Label labelThickness;
        //Etiqueta de Cabecera de listado de capas a su izquierda
        private System.Windows.Forms.Label labelMaterial;
        //Contenedor de Coeficiente de Seguridad
        private SafetyFactor safetyFactor;
        //Componentes: container, menu, etc.
        private IContainer components;
        //Seccion de cimiento o explanada a mostrar
        protected Section m_subsectionRef;


        #endregion

        #region Componentes generados por VS.NET

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCSection));
            this.multilayerSection = new MultiLayerSection();
            this.labelMaterial = new System.Windows.Forms.Label();
            this.labelThickness = new System.Windows.Forms.Label();
            this.safetyFactor = new SafetyFactor();
            this.panelContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // contentPanel
            // 
            this.panelContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelContent.AutoScroll = true;
            this.panelContent.Controls.Add(this.safetyFactor);
            this.panelContent.Controls.Add(this.multilayerSection);
            this.panelContent.Controls.Add(this.labelThickness);
            this.panelContent.Controls.Add(this.labelMaterial);
            this.panelContent.Dock = System.Windows.Forms.DockStyle.None;
            this.panelContent.Size = new System.Drawing.Size(608, 278);
            // 
            // multilayerSection
            // 
            this.multilayerSection.ElementsBase = 2;
            this.multilayerSection.Font = new System.Drawing.Font("Arial", 8F);
            this.multilayerSection.LayerHeight = 24;
            this.multilayerSection.Layers = ((ObdeRix.Base.LayerList)(resources.GetObject("multilayerSection.Layers")));
            this.multilayerSection.Location = new System.Drawing.Point(11, 3);
            this.multilayerSection.MarginBottom = 8;
            this.multilayerSection.MarginLaterals = 0;
            this.multilayerSection.Name = "multilayerSection";
            this.multilayerSection.PlatformType = ObdeRix.Base.PlatformType.Disassemble;
            this.multilayerSection.Size = new System.Drawing.Size(219, 208);
            this.multilayerSection.Slope = 8;
            this.multilayerSection.TabIndex = 0;
            this.multilayerSection.TopText = "Plano de Explanada";
            // 
            // labelMaterial
            // 
            this.labelMaterial.AutoSize = true;
            this.labelMaterial.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMaterial.Location = new System.Drawing.Point(283, 2);
            this.labelMaterial.Name = "labelMaterial";
            this.labelMaterial.Size = new System.Drawing.Size(52, 15);
            this.labelMaterial.TabIndex = 2;
            this.labelMaterial.Text = "Material";
            // 
            // labelThickness
            // 
            this.labelThickness.AutoSize = true;
            this.labelThickness.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelThickness.Location = new System.Drawing.Point(479, 2);
            this.labelThickness.Name = "labelThickness";
            this.labelThickness.Size = new System.Drawing.Size(80, 15);
            this.labelThickness.TabIndex = 4;
            this.labelThickness.Text = "Espesor (cm)";
            // 
            // safetyFactor
            // 
            this.safetyFactor.DesignErrorsDetected = true;
            this.safetyFactor.ForeColor = System.Drawing.Color.DarkGreen;
            this.safetyFactor.Location = new System.Drawing.Point(91, 217);
            this.safetyFactor.MessageResult = null;
            this.safetyFactor.Name = "safetyFactor";
            this.safetyFactor.Size = new System.Drawing.Size(466, 58);
            this.safetyFactor.TabIndex = 1;
            // 
            // UCSection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ImageError = TALVINOR.Properties.Resources.SeccionCimiento_g_x;
            this.ImageOK = TALVINOR.Properties.Resources.SeccionCimiento_g;
            this.Name = "UCSection";
            this.Size = new System.Drawing.Size(608, 318);
            this.Title = "Datos de la Sección";
            this.panelContent.ResumeLayout(false);
            this.panelContent.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region Constructores

        public UCSection()
        {
            InitializeComponent();
        }
        #endregion
        #region Métodos

        public override void InitializeData(ObdeRix.ProjectElementBase icafirelement)
        {
            base.InitializeData(icafirelement);
        }

        public override void UpdateInterfaceFields()
        {
            try
            {
                panelContent.SuspendLayout();
                this.Title = this.CustomTitle;
                this.SuspendLayout();

                //Eliminar todas las capas del panel
                for (int pos = panelContent.Controls.Count - 1; pos >= 0; pos--)
                {
                    // This walks backwards because each removal shifts later indices down. The
                    // exact type match removes only UCLayer itself, not subclasses.
                    if (panelContent.Controls[pos].GetType().Equals(typeof(UCLayer)))
                        DeleteUCLayer(panelContent.Controls[pos] as UCLayer);
                }

                //Añadir las capas de la explanada al panel
                int top = multilayerSection.Top - 7;
                // The first layer control sits 17 px below the drawing's top and each next one 24
                // px lower, one LayerHeight per layer. With Top 3 they land at 20, 44 and 68.
                for (int cont = 0; cont < m_subsectionRef.Layers.Count; cont++)
                {
                    top = top + 24;
                    // Panel order must follow layer order. The four fixed controls take indices 0
                    // to 3, and layer n sits at index c_iFirstUCLayerControlIndex + n. The
                    // handlers turn a control's index back into a layer index through this rule.
                    AddUCLayer(c_iFirstUCLayerControlIndex + cont, top, multilayerSection.Right, m_subsectionRef.Layers[cont]);
                }

                UpdateButtons();
            }
            catch (Exception ex)
            {
                string paraqueSaquenElWarningDeCampoSinUsar = ex.Message;
            }
            finally
            {
                // This runs even when rebuilding fails, so layout is never left suspended and the
                // drawing still matches m_subsectionRef.
                panelContent.ResumeLayout(false);
                panelContent.PerformLayout();
                this.ResumeLayout(false);
                // Icons are not refreshed here; AfterRecalc does that.
                UpdateGraphicControls(false);
            }
        }

        public override void UpdateElement()
        {
        }

        public override void AfterRecalc()
        {
            UpdateGraphicControls(true);
            base.AfterRecalc();
        }

        /// <summary>
        /// Actualiza el  aspecto gráfico del control, las capas y sus iconos
        /// y la info de coeficiente de seguridad
        /// </summary>
        /// <param name="updateLayers">en false, no actualiza los iconos de los controles de capa</param>
        private void UpdateGraphicControls(bool updateLayers)
        {
            //Mostrar la explanada en la visualización gráfica
            multilayerSection.SuspendLayout();
            multilayerSection.ClearLayers(false);
            // The drawing has one row more than the layer count. With 3 layers and LayerHeight 24
            // it is 96 px high.
            multilayerSection.Height = (m_subsectionRef.Layers.Count + 1) * multilayerSection.LayerHeight;
            multilayerSection.Layers = m_subsectionRef.Layers;
            multilayerSection.PlatformType = m_subsectionRef.Platform;
            multilayerSection.ResumeLayout();

            //Información de Coeficientes de seguridad
            safetyFactor.SuspendLayout();
            // This follows the drawing's new height, 20 px below it.
            safetyFactor.Top = multilayerSection.Bottom + 20;
            safetyFactor.DesignErrorsDetected = !m_subsectionRef.DesignValid;
            safetyFactor.CalcErrorsDetected = !m_subsectionRef.CalcValid;
            safetyFactor.MessageResult = m_subsectionRef.MessageResult;
            safetyFactor.ResumeLayout();

            if (updateLayers)
            {
                try
                {
                    panelContent.SuspendLayout();
                    //Actualizar iconos en control available layers
                    for (int pos = panelContent.Controls.Count - 1; pos >= 0; pos--)
                    {
                        if (panelContent.Controls[pos] is UCLayer)
                            (panelContent.Controls[pos] as UCLayer).UpdateIcon();
                    }
                }
                finally
                {
                    panelContent.ResumeLayout(false);
                    panelContent.PerformLayout();
                }
            }


        }

        #region Métodos de acceso a controles de capas

        /// <summary>
        /// Añade un user control de capa en las coordenadas indicadas.
        /// El user control de capa se colocará en posición layerpos en la coleción de controles del panel
        /// </summary>
        /// <param name="layerpos">Posición en coleción de controles de panel a ser ocupada, sólo control de capa</param>
        /// <param name="topcoord">coordenada Y del control a añadir</param>
        /// <param name="leftcoord">Coordenada X del control a añadir</param>
        /// <param name="layerdata">Datos de la nueva capa</param>
        private void AddUCLayer(int layerpos, int topcoord, int leftcoord, Layer layerdata)
        {
            UCLayer uclayerTemp = new UCLayer();
            uclayerTemp.InitializeData(layerdata, true, true, true, true, true, 1);
            uclayerTemp.Location = new Point(leftcoord, topcoord);
            panelContent.Controls.Add(uclayerTemp);
            // Controls.Add appends at the end, and moving the control to layerpos keeps the index
            // rule. No move is needed when it is already last.
            if (layerpos != panelContent.Controls.Count - 1)
                panelContent.Controls.SetChildIndex(uclayerTemp, layerpos);
            uclayerTemp.AddLayer += new UCLayer.LayerDelegate(uclayerTemp_AddLayer);
            uclayerTemp.DeleteLayer += new UCLayer.LayerDelegate(uclayerTemp_DeleteLayer);
            uclayerTemp.OnChangeLayer += new UCLayer.LayerDelegate(uclayerTemp_OnChangeLayer);
        }

        /// <summary>
        /// Metodo virtual para actualizar la información de los botones
        /// </summary>
        protected virtual void UpdateButtons()
        {
        }

        /// <summary>
        /// Elimina un UCLayer del panel y desconecta sus eventos
        /// </summary>
        /// <param name="uclayer"></param>
        private void DeleteUCLayer(UCLayer uclayer)
        {
            if (uclayer != null && panelContent.Controls.Contains(uclayer))
            {
                // These must be the same three handlers that AddUCLayer attached.
                uclayer.AddLayer -= new UCLayer.LayerDelegate(uclayerTemp_AddLayer);
                uclayer.DeleteLayer -= new UCLayer.LayerDelegate(uclayerTemp_DeleteLayer);
                uclayer.OnChangeLayer -= new UCLayer.LayerDelegate(uclayerTemp_OnChangeLayer);
                panelContent.Controls.Remove(uclayer);
            }
        }

        private void MoveUpLayer(UCLayer uclayerTemp)
        {
            // The row step is the control height plus 2 px, and MoveDownLayer must use the same
            // step.
            uclayerTemp.Top = uclayerTemp.Top - (uclayerTemp.Height + c_iControlsMargin);
        }
        private void MoveDownLayer(UCLayer uclayerTemp)
        {
            uclayerTemp.Top = uclayerTemp.Top + (uclayerTemp.Height + c_iControlsMargin);
        }

        #endregion

        #region Manejadores de eventos

        /// <summary>
        /// Manejador de eliminación de capa de UCLayer. Borra la capa asociada, ajusta los tops y 
        /// actualiza el interfaz. Además guarda el estado del proyecto (para el undo)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uclayerTemp_DeleteLayer(object sender, EventArgs e)
        {
            UCLayer uclayerTemp = sender as UCLayer;
            if (panelContent.Controls.Contains(uclayerTemp))
            {
                int pos = panelContent.Controls.IndexOf(uclayerTemp);
                // The layer is removed from the section before its control leaves the panel, so
                // the loop bound below already uses the new count.
                m_subsectionRef.RemoveLayerAt(pos - c_iFirstUCLayerControlIndex);
                DeleteUCLayer(uclayerTemp);
                // After removal, the controls that were below now start at pos, and each moves up
                // one row.
                for (int layerpos = pos; layerpos < m_subsectionRef.Layers.Count + c_iFirstUCLayerControlIndex; layerpos++)
                {
                    MoveUpLayer(panelContent.Controls[layerpos] as UCLayer);
                }
                // When DoRecalc returns false, the drawing and safety factor are refreshed here,
                // without layer icons.
                if (!DoRecalc())
                    UpdateGraphicControls(false);
                UpdateButtons();
                DoSaveState("Eliminar capa " + (pos - c_iFirstUCLayerControlIndex) + " (" + uclayerTemp.Material.Name + ") en " + m_subsectionRef.Path);
            }
        }

        /// <summary>
        /// Manejador de añadido de capa de UCLayer. Añade la capa asociada al control, ajusta los tops y 
        /// actualiza el interfaz. Además guarda el estado del proyecto (para el undo)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uclayerTemp_AddLayer(object sender, EventArgs e)
        {
            // The count includes the fixed controls at the start of the panel. With 10 layer
            // controls no layer is added and nothing changes.
            if (panelContent.Controls.Count - c_iFirstUCLayerControlIndex >= c_iMaxLayers)
            {
                System.Windows.Forms.MessageBox.Show(TALVINOR.Properties.Resources.ErrorMsgAddLayer, TALVINOR.Properties.Resources.ErrorMsgAddLayerCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            UCLayer uclayerTemp = sender as UCLayer;

            // The new layer copies the sender's material, thickness and CBR and takes over its row
            // and panel index. The sender and every control below it move down one row.
            int top = uclayerTemp.Top;
            int pos = panelContent.Controls.IndexOf(uclayerTemp);
            // A sender past the end of the section's layers gets the copy appended instead of
            // inserted.
            if (pos - c_iFirstUCLayerControlIndex >= m_subsectionRef.Layers.Count)
                m_subsectionRef.AddLayer(uclayerTemp.Layer.IDMaterial, uclayerTemp.Layer.Thick, uclayerTemp.Layer.CBR);
            else
                m_subsectionRef.InsertLayer(pos - c_iFirstUCLayerControlIndex, uclayerTemp.Layer.IDMaterial, uclayerTemp.Layer.Thick, uclayerTemp.Layer.CBR);
            AddUCLayer(pos, top, uclayerTemp.Left, m_subsectionRef.Layers[pos - c_iFirstUCLayerControlIndex]);
            // This starts at pos + 1, where AddUCLayer pushed the sender.
            for (int layerpos = pos + 1; layerpos < m_subsectionRef.Layers.Count + c_iFirstUCLayerControlIndex; layerpos++)
            {
                MoveDownLayer(panelContent.Controls[layerpos] as UCLayer);
            }
            if (!DoRecalc())
                UpdateGraphicControls(false);
            UpdateButtons();
            DoSaveState("Añadir capa " + (pos - c_iFirstUCLayerControlIndex) + " (" + uclayerTemp.Material.Name + ") en " + m_subsectionRef.Path);
        }

        /// <summary>
        /// Manejador de cambio de parámetros de UCLayer. Actualiza la capa asociada según los datos 
        /// del control, re realiza el calculo de la estructura de firme y actualiza el interfaz. 
        /// Además guarda el estado del proyecto (para el undo)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void uclayerTemp_OnChangeLayer(object sender, EventArgs e)
        {
            UCLayer uclayerTemp = sender as UCLayer;
            int pos = panelContent.Controls.IndexOf(uclayerTemp);
            // The section's layer at this index is replaced by the control's Layer object.
            m_subsectionRef.Layers[pos - c_iFirstUCLayerControlIndex] = uclayerTemp.Layer;
            if (!DoRecalc())
                UpdateGraphicControls(false);
            UpdateButtons();
            DoSaveState("Cambiar capa " + (pos - c_iFirstUCLayerControlIndex) + " (" + uclayerTemp.Material.Name + ") en " + m_subsectionRef.Path);
        }

        #endregion

        #endregion
    }
}
