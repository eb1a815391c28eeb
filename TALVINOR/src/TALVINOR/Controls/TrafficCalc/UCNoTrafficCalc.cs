/*
 * Edits a NoCalculationTraffic element through a category combo filled from the TrafficCategory
 * enum names and a numeric box for equivalent axles. InitializeData must run first: it stores the
 * element, fills the combo, then has UpdateInterfaceFields copy the element's values into both
 * controls. UpdateElement copies both controls back, and it is reached from the combo's committed
 * selection and the box's validation.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObdeRix;
using ObdeRix.Base;

namespace TALVINOR.Controls.TrafficCalc
{
    /// <summary>
    /// Traffic is given directly as a category and an equivalent axle count. Every user change is
    /// written back to the NoCalculationTraffic and raises DataChanged.
    /// </summary>
    public class UCNoTrafficCalc : UCTrafficCalc
    {
        private IContainer components;

        private Label labelName;
        private ComboBox comboTrafficCategory;
        private Label label1;
        private NumericUpDown numericUpDownAxis;
        private GroupBox groupBox1;

        #region Atributos privados

        /// <summary>
        /// Set only by InitializeData and null until then, so UpdateInterfaceFields and
        /// UpdateElement need a NoCalculationTraffic loaded first.
        /// </summary>
        private NoCalculationTraffic m_trafficNoCalcRef; // Referencia al tráfico sin cálculo activo

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The box spins in steps of 100,000 up to 1,000,000,000. Its starting 10,000,000 is
        /// replaced once UpdateInterfaceFields runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelName = new System.Windows.Forms.Label();
            this.comboTrafficCategory = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDownAxis = new System.Windows.Forms.NumericUpDown();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAxis)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(6, 24);
            this.labelName.Margin = new System.Windows.Forms.Padding(3, 8, 3, 2);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(105, 13);
            this.labelName.TabIndex = 0;
            this.labelName.Text = "Categoría de Tráfico";
            // 
            // comboTrafficCategory
            // 
            this.comboTrafficCategory.FormattingEnabled = true;
            this.comboTrafficCategory.Location = new System.Drawing.Point(9, 42);
            this.comboTrafficCategory.Name = "comboTrafficCategory";
            this.comboTrafficCategory.Size = new System.Drawing.Size(121, 21);
            this.comboTrafficCategory.TabIndex = 1;
            this.comboTrafficCategory.SelectionChangeCommitted += new System.EventHandler(this.comboTrafficCategory_SelectionChangeCommitted);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(181, 24);
            this.label1.Margin = new System.Windows.Forms.Padding(3, 8, 3, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Ejes Equivalentes";
            // 
            // numericUpDownAxis
            // 
            this.numericUpDownAxis.Increment = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numericUpDownAxis.Location = new System.Drawing.Point(184, 42);
            this.numericUpDownAxis.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numericUpDownAxis.Name = "numericUpDownAxis";
            this.numericUpDownAxis.Size = new System.Drawing.Size(121, 20);
            this.numericUpDownAxis.TabIndex = 6;
            this.numericUpDownAxis.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownAxis.Controls[1].BringToFront(); // Mono docks the text box under the spin buttons otherwise, hiding right-aligned digits
            this.numericUpDownAxis.ThousandsSeparator = true;
            this.numericUpDownAxis.Value = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numericUpDownAxis.Validated += new System.EventHandler(this.numericUpDownAxis_Validated);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelName);
            this.groupBox1.Controls.Add(this.numericUpDownAxis);
            this.groupBox1.Controls.Add(this.comboTrafficCategory);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(0, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(480, 71);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Datos de tráfico";
            // 
            // UCNoTrafficCalc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "UCNoTrafficCalc";
            this.Size = new System.Drawing.Size(484, 79);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAxis)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #region Constructores

        public UCNoTrafficCalc()
        {
            InitializeComponent();
        }

        #endregion

        #region Métodos

        #region Métodos de interfaz iicafircontrol

        public override void InitializeData(ProjectElementBase icafirelement)
        {
            // A null element changes nothing: the previous reference and combo items stay.
            if (icafirelement != null)
            {
                // Any other element type leaves the reference null, and UpdateInterfaceFields then
                // throws.
                m_trafficNoCalcRef = icafirelement as NoCalculationTraffic;

                // BeginUpdate and EndUpdate keep the combo from repainting once per added name.
                this.comboTrafficCategory.BeginUpdate();
                this.comboTrafficCategory.Items.Clear();
                // The combo index stands for the enum value here and in UpdateElement, so
                // TrafficCategory must keep values 0, 1, 2 and so on in declaration order. Each
                // call replaces the names.
                String[] sCategories = Enum.GetNames(typeof(TrafficCategory));
                foreach (String sCategory in sCategories)
                {
                    this.comboTrafficCategory.Items.Add(sCategory);
                }
                this.comboTrafficCategory.EndUpdate();

                UpdateInterfaceFields();
            }
        }

        public override void UpdateInterfaceFields()
        {
            // NumericUpDown throws when the value is outside 0 to 1,000,000,000.
            this.numericUpDownAxis.Value = m_trafficNoCalcRef.CalculationAxes;
            // A category value at or past the item count makes SelectedIndex throw.
            this.comboTrafficCategory.SelectedIndex = (int)m_trafficNoCalcRef.TrafficCategory;
        }

        public override void UpdateElement()
        {
            // Both controls are written together, so a category change also rewrites the axle
            // count from the box.
            m_trafficNoCalcRef.TrafficCategory = (TrafficCategory)this.comboTrafficCategory.SelectedIndex;
            // Maximum is 1,000,000,000, so the decimal always fits in a long.
            m_trafficNoCalcRef.CalculationAxes = Convert.ToInt64(this.numericUpDownAxis.Value);
            // Raised after both fields are written, so DataChanged listeners see the element
            // complete.
            OnDataChanged();
        }

        #endregion

        #endregion

        #region Manejadores de eventos

        /// <summary>
        /// This fires only on a user selection, not when UpdateInterfaceFields sets SelectedIndex,
        /// so loading data does not write back.
        /// </summary>
        private void comboTrafficCategory_SelectionChangeCommitted(object sender, EventArgs e)
        {
            UpdateElement();
        }

        /// <summary>
        /// This fires on every leave that passes validation, so DataChanged is raised even when the
        /// count did not change.
        /// </summary>
        private void numericUpDownAxis_Validated(object sender, EventArgs e)
        {
            UpdateElement();
        }

        #endregion
    }
}
