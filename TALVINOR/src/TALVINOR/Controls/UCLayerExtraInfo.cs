/*
 * Shows a CBR spin box for a material that has a CBR value, or only a thin line for one that does
 * not. UpdateData sets the box's range and value from the material and remembers that value. When
 * the user leaves the box with a different value, the control stores it and raises Validated.
 * Value returns the last stored value, not the live text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TALVINOR.Controls
{
    /// <summary>
    /// Control para mostrar información adicional de una capa de explanada.
    /// Muestra el valor de CBR si el material lo tiene;
    /// en caso contrario muestra sólo una línea
    /// </summary>
    public class UCLayerExtraInfo : UserControl
    {
        private IContainer components;
        private NumericUpDown tboxValue;
        private Label labelTitle;
        /// <summary>
        /// Last stored CBR value; Leave compares against it to decide whether to raise Validated.
        /// </summary>
        private double dblInitValue;
        private Label lineDown;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tboxValue = new System.Windows.Forms.NumericUpDown();
            this.labelTitle = new System.Windows.Forms.Label();
            this.lineDown = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.tboxValue)).BeginInit();
            this.SuspendLayout();
            // 
            // tboxValue
            // 
            this.tboxValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tboxValue.DecimalPlaces = 1;
            this.tboxValue.Location = new System.Drawing.Point(31, 1);
            this.tboxValue.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.tboxValue.Name = "tboxValue";
            this.tboxValue.Size = new System.Drawing.Size(48, 20);
            this.tboxValue.TabIndex = 3;
            this.tboxValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tboxValue.Controls[1].BringToFront(); // Mono docks the text box under the spin buttons otherwise, hiding right-aligned digits
            this.tboxValue.Visible = false;
            this.tboxValue.Enter += new System.EventHandler(this.tboxValue_Enter);
            this.tboxValue.Leave += new System.EventHandler(this.tboxValue_Leave);
            // 
            // labelTitle
            // 
            this.labelTitle.Location = new System.Drawing.Point(0, 4);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(30, 16);
            this.labelTitle.TabIndex = 4;
            this.labelTitle.Text = "CBR: ";
            this.labelTitle.Visible = false;
            // 
            // lineDown
            // 
            this.lineDown.BackColor = System.Drawing.Color.Silver;
            this.lineDown.ForeColor = System.Drawing.Color.Black;
            this.lineDown.Location = new System.Drawing.Point(4, 20);
            this.lineDown.Name = "lineDown";
            this.lineDown.Size = new System.Drawing.Size(75, 1);
            this.lineDown.TabIndex = 10;
            // 
            // UCLayerExtraInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lineDown);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.tboxValue);
            this.Name = "UCLayerExtraInfo";
            this.Size = new System.Drawing.Size(82, 22);
            ((System.ComponentModel.ISupportInitialize)(this.tboxValue)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        public double Value
        {
            get
            {
                return dblInitValue;
            }
        }
        public UCLayerExtraInfo()
        {
            InitializeComponent();
        }

        public UCLayerExtraInfo(ObdeRix.Base.Material material, double CBRvalue)
        {
            InitializeComponent();
            UpdateData(material, CBRvalue);
        }

        public void UpdateData(ObdeRix.Base.Material material, double CBRvalue)
        {
            // BeginInit lets Maximum, Minimum and Value be set in any order without the
            // NumericUpDown checking each one against the old limits; EndInit applies the limits
            // afterwards.
            this.tboxValue.BeginInit();
            this.SuspendLayout();

            // Actualizar control según material
            if (material.HasCBR)
            {
                labelTitle.Text = "CBR:";
                tboxValue.Maximum = Convert.ToDecimal(material.MaxCBR());
                tboxValue.Minimum = Convert.ToDecimal(material.MinCBR());
                tboxValue.Value = Convert.ToDecimal(CBRvalue);
                // This value is read before EndInit, so it may still be outside the range.
                dblInitValue = Convert.ToDouble(tboxValue.Value);
                labelTitle.Visible = true;
                tboxValue.Visible = true;
                lineDown.Visible = false;
            }
            else
            {
                lineDown.Visible = true;
                labelTitle.Visible = false;
                tboxValue.Visible = false;
            }
            this.tboxValue.EndInit();
            // Read again after EndInit because EndInit may clamp the value: with MaxCBR 20 and
            // CBRvalue 25, the box ends at 20 and so does dblInitValue.
            if (material.HasCBR)
            {
                dblInitValue = Convert.ToDouble(tboxValue.Value);
            }
            this.ResumeLayout(false);
        }

        private void tboxValue_Enter(object sender, EventArgs e)
        {
            tboxValue.BackColor = Color.Yellow;
        }

        private void tboxValue_Leave(object sender, EventArgs e)
        {
            tboxValue.BackColor = Color.White;
            // Validated is raised only on a real change: with dblInitValue 5.0, leaving at 5.0
            // raises nothing, but leaving at 6.5 stores 6.5 and raises Validated.
            if (Convert.ToDouble(tboxValue.Value) != dblInitValue)
            {
                dblInitValue = Convert.ToDouble(tboxValue.Value);
                OnValidated(EventArgs.Empty);
            }
        }
    }
}
