/*
 * About dialog laid out in code, whose texts come from the running application's product name,
 * version and company at construction; its one button is both the accept and the cancel button, so
 * Enter and Esc both close it with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELDAVIK.Windows.Controls
{
    /// <summary>
    /// About box: the gtk image with the product, version and company of the running application.
    /// </summary>
    public class FrmAboutGTK : Form
    {
        private PictureBox picLogo;
        private Label lblProduct;
        private Label lblVersion;
        private Label lblCompany;
        private Button btnAceptar;

        public FrmAboutGTK()
        {
            InitializeComponent();
            this.Text = "Acerca de " + Application.ProductName;
            lblProduct.Text = Application.ProductName;
            lblVersion.Text = "Versión " + Application.ProductVersion;
            lblCompany.Text = Application.CompanyName;
        }

        private void InitializeComponent()
        {
            this.picLogo = new PictureBox();
            this.lblProduct = new Label();
            this.lblVersion = new Label();
            this.lblCompany = new Label();
            this.btnAceptar = new Button();
            this.SuspendLayout();
            // picLogo
            this.picLogo.Image = Properties.Resources.gtk.ToBitmap();
            this.picLogo.Location = new Point(12, 12);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new Size(48, 48);
            this.picLogo.SizeMode = PictureBoxSizeMode.CenterImage;
            // lblProduct
            this.lblProduct.AutoSize = true;
            this.lblProduct.Font = new Font(this.Font, FontStyle.Bold);
            this.lblProduct.Location = new Point(72, 14);
            this.lblProduct.Name = "lblProduct";
            // lblVersion
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new Point(72, 38);
            this.lblVersion.Name = "lblVersion";
            // lblCompany
            this.lblCompany.AutoSize = true;
            this.lblCompany.Location = new Point(72, 60);
            this.lblCompany.Name = "lblCompany";
            // btnAceptar
            this.btnAceptar.DialogResult = DialogResult.OK;
            this.btnAceptar.Location = new Point(207, 92);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new Size(75, 23);
            this.btnAceptar.Text = "Aceptar";
            // FrmAboutGTK
            this.AcceptButton = this.btnAceptar;
            this.CancelButton = this.btnAceptar;
            this.ClientSize = new Size(294, 127);
            this.Controls.Add(this.picLogo);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblCompany);
            this.Controls.Add(this.btnAceptar);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = Properties.Resources.gtk;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAboutGTK";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
