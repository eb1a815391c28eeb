/*
 * Edits the concrete pavement of a project element through a material combo, a pins checkbox and a
 * concrete borders checkbox, and lists the calculated sections. InitializeData stores the element,
 * and UpdateInterfaceFields loads the combo, copies the model into the controls and builds the
 * section list. Each user change writes to the model, calls DoRecalc and records a description
 * through DoSaveState. AfterRecalc rebuilds the section panels. When there is more than one
 * section, it adds radio buttons whose choice is written to SelectedSection.
 */
namespace TALVINOR.Controls
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using ObdeRix.Base;
    using ObdeRix;

    public partial class UCConcretePavement : JalsafenControl
    {
        /// <summary>
        /// Model edited by this control; InitializeData must have stored a non-null element before
        /// UpdateInterfaceFields or any handler runs.
        /// </summary>
        private ConcretePavement m_concretePavement;

        public UCConcretePavement()
        {
            InitializeComponent();
        }

        #region JalsafenControl members

        public override void InitializeData(ProjectElementBase icafirelement)
        {
            // A null element is ignored, leaving the previous model in place.
            if (icafirelement != null)
            {
                // The cast throws if the element is not a ConcretePavement.
                m_concretePavement = (ConcretePavement)icafirelement;
                base.InitializeData(icafirelement);
            }
        }

        public override void UpdateInterfaceFields()
        {
            // The combo must be bound before SetValues assigns SelectedValue, which is matched
            // against the IDMaterial column.
            InitCombo();
            SetValues();
            AfterRecalc();
        }

        #endregion

        void SetValues()
        {
            // Setting values programmatically raises CheckedChanged, but the handlers compare with
            // the model first, so no recalc or save follows; SelectionChangeCommitted is raised
            // only for user selections.
            comboMaterial.SelectedValue = m_concretePavement.MaterialPavementID;
            chbPins.Checked = m_concretePavement.Pins;
            // Pins are offered only by materials that allow them; the hidden checkbox still holds
            // the model's value.
            if(m_concretePavement.MaterialPavement.CanHavePins)
            {
                chbPins.Visible = true;
            }
            else
            {
                chbPins.Visible = false;
            }
            chbBorders.Checked = m_concretePavement.Border;
        }

        void InitCombo()
        {
            // Materials are filtered by the concrete pavement layer zone and the stretch's traffic
            // category.
            comboMaterial.DataSource = MaterialsFactory.Instance.FilteredTableMaterials(LayerZone.ConcretePavement,
                m_concretePavement.Stretch.Traffic.TrafficCategory);
            comboMaterial.ValueMember = "IDMaterial";
            comboMaterial.DisplayMember = "Name";
        }

        private void comboMaterial_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Recalculation is skipped when the committed value equals the stored ID.
            if ((int)comboMaterial.SelectedValue != m_concretePavement.MaterialPavementID)
            {
                m_concretePavement.MaterialPavementID = (int)comboMaterial.SelectedValue;

                DoRecalc();
                // SetValues runs after the recalc so the pins checkbox visibility follows the new
                // material.
                SetValues();
                DoSaveState("Seleccionar material  " + m_concretePavement.MaterialPavement.Name + " en " 
                    + m_concretePavement.Path);
            }
        }

        private void chbPins_CheckedChanged(object sender, EventArgs e)
        {
            // Programmatic sets that already match the model stop here.
            if (chbPins.Checked != m_concretePavement.Pins)
            {
                m_concretePavement.Pins = chbPins.Checked;

                DoRecalc();
                DoSaveState((m_concretePavement.Pins ? "Activar pasadores en " :
                    "Desactivar pasadores en ") + m_concretePavement.Path);
            }
        }

        private void chbBorders_CheckedChanged(object sender, EventArgs e)
        {
            if (chbBorders.Checked != m_concretePavement.Border)
            {
                m_concretePavement.Border = chbBorders.Checked;

                DoRecalc();
                DoSaveState((m_concretePavement.Border ? "Activar arcenes en " :
                    "Desactivar arcenes en ") + m_concretePavement.Path);
            }
        }

        public override void AfterRecalc()
        {
            if (m_concretePavement.IsValid)
            {
                bool bMultiSection = false;

                int iTop = 5;

                // With several sections, each panel leaves 28 px at the top for a radio button at
                // y 5. A single section gets no radio button, frame or message, and starts at y 5.
                if (m_concretePavement.Sections.Length > 1)
                {
                    bMultiSection = true;
                    iTop = 28;
                    labelMessage.Show();
                    labelMessage.ForeColor = Color.RoyalBlue;
                    labelMessage.Text = "Seleccione una sección";
                }
                else
                {
                    labelMessage.Hide();
                }
                
                flowLayoutPanelSections.Show();
                flowLayoutPanelSections.SuspendLayout();
                // Old section panels are removed before the rebuild, and layout is suspended so
                // the panels are arranged once at ResumeLayout.
                flowLayoutPanelSections.Controls.Clear();

                int i = 0;
                foreach (ConcreteSection cs in m_concretePavement.Sections)
                {
                    Panel pnContainer = new Panel();
                    pnContainer.Width = 240;

                    MultiLayerSection mlSection = new MultiLayerSection();
                    mlSection.Layers = cs.Layers;
                    mlSection.PlatformType = PlatformType.Pavement;
                    mlSection.Left = 15;
                    mlSection.Top = iTop;
                    mlSection.Width = 210;
                    // Leaves room for one extra layer: if LayerHeight is 20 and there are 2
                    // layers, the section is 60 high and, with several sections, the panel is 28 +
                    // 60 + 20 = 108.
                    mlSection.Height = mlSection.LayerHeight*(mlSection.Layers.Count+1);
                    mlSection.TopText = string.Empty;

                    pnContainer.Height = iTop + mlSection.Height + 20;

                    if (bMultiSection)
                    {
                        RadioButton rbSelect = new RadioButton();

                        // Checked is set before the handler is attached, so restoring the
                        // selection does not save state.
                        if (i == m_concretePavement.SelectedSection)
                        {
                            rbSelect.Checked = true;
                        }
                        // Tag holds the section index that rbSelect_CheckedChanged reads back.
                        rbSelect.Tag = i;
                        rbSelect.Text = "Seleccionar";
                        rbSelect.Left = 15;
                        rbSelect.Top = 5;
                        rbSelect.AutoSize = true;
                        rbSelect.CheckedChanged+=new EventHandler(rbSelect_CheckedChanged);

                        pnContainer.Paint += new PaintEventHandler(pnContainer_Paint);
                        // The radio button is added before the section, which makes it Controls[0]
                        // in each panel.
                        pnContainer.Controls.Add(rbSelect);
                    }

                    pnContainer.Controls.Add(mlSection);
                    flowLayoutPanelSections.Controls.Add(pnContainer);

                    i++;
                }
                flowLayoutPanelSections.ResumeLayout();
            }
            else
            {
                // Without a valid calculation the section list is hidden and the message turns
                // red.
                labelMessage.Show();
                labelMessage.Text = "Hay errores de diseño. No se ha podido calcular la sección";
                labelMessage.ForeColor = Color.Red;
                flowLayoutPanelSections.Hide();
            }
        }

        /// <summary>
        /// Draws a rounded frame with 10 px corners, inset 4 px from the sides and bottom, with its
        /// top edge at y 15 so it crosses the radio button row. The arcs go clockwise from the
        /// top-left corner, and CloseFigure joins the last arc back to the first.
        /// </summary>
        void pnContainer_Paint(object sender, PaintEventArgs e)
        {
            Panel pnContainer = (Panel)sender;

            GraphicsPath path = new GraphicsPath();
            int iRadius = 10;
            path.AddArc(new Rectangle(4, 15, iRadius, iRadius), 180, 90);
            path.AddArc(new Rectangle(pnContainer.Width - 4 - iRadius, 15, iRadius, iRadius), 270, 90);
            path.AddArc(new Rectangle(pnContainer.Width - 4 - iRadius, pnContainer.Height - 4 - iRadius, iRadius, iRadius), 0, 90);
            path.AddArc(new Rectangle(4, pnContainer.Height - 4 - iRadius, iRadius, iRadius), 90, 90);
            path.CloseFigure();

            e.Graphics.DrawPath(Pens.RoyalBlue, path);
        }

        /// <summary>
        /// Each radio button sits in its own panel, so Windows Forms does not group them, and this
        /// handler unchecks the others itself. Those unchecks raise this event again with Checked
        /// false, which does nothing.
        /// </summary>
        void rbSelect_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rbSelect = (RadioButton)sender;
            if (rbSelect.Checked)
            {
                m_concretePavement.SelectedSection = (int)rbSelect.Tag;

                DoSaveState("Seleccionar sección " + m_concretePavement.SelectedSection.ToString() + " en " 
                    + m_concretePavement.Path);

                foreach (Panel pnContainer in flowLayoutPanelSections.Controls)
                {
                    // Relies on Controls[0] being the radio button of every panel, which holds
                    // when there are several sections, the only case that attaches this handler.
                    if (pnContainer.Controls[0] != rbSelect)
                    {
                        ((RadioButton)pnContainer.Controls[0]).Checked = false;
                    }
                }
            }
        }
    }
}
