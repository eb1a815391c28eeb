/*
 * Notes dialog laid out in code. The caller sets PicturePath or PictureImage and Notes before
 * showing it, and should read Notes only when the result is OK, because Cancelar and Esc return
 * Cancel while leaving the edited text in the box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELDAVIK.Windows.Controls.PictureList
{
    /// <summary>
    /// Edits the notes of a picture of the PictureList: shows the picture (from its file or its
    /// image) beside the notes, and gives the notes back when closed with Aceptar.
    /// </summary>
    internal class FormEditText : Form
    {
        private PictureBox picPicture;
        private Label lblNotes;
        private TextBox txtNotes;
        private Button btnAceptar;
        private Button btnCancelar;

        public FormEditText()
        {
            InitializeComponent();
        }

        public string PicturePath
        {
            // Setting a path makes the PictureBox load the image from that location, while
            // PictureImage sets an image directly.
            get { return picPicture.ImageLocation; }
            set { picPicture.ImageLocation = value; }
        }

        public Image PictureImage
        {
            get { return picPicture.Image; }
            set { picPicture.Image = value; }
        }

        public string Notes
        {
            get { return txtNotes.Text; }
            set { txtNotes.Text = value; }
        }

        private void InitializeComponent()
        {
            this.picPicture = new PictureBox();
            this.lblNotes = new Label();
            this.txtNotes = new TextBox();
            this.btnAceptar = new Button();
            this.btnCancelar = new Button();
            this.SuspendLayout();
            // picPicture
            this.picPicture.BorderStyle = BorderStyle.FixedSingle;
            this.picPicture.Location = new Point(12, 12);
            this.picPicture.Name = "picPicture";
            this.picPicture.Size = new Size(160, 160);
            this.picPicture.SizeMode = PictureBoxSizeMode.Zoom;
            // lblNotes
            this.lblNotes.AutoSize = true;
            this.lblNotes.Location = new Point(184, 12);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Text = "Notas:";
            // txtNotes
            this.txtNotes.Location = new Point(184, 30);
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.ScrollBars = ScrollBars.Vertical;
            this.txtNotes.Size = new Size(220, 142);
            this.txtNotes.TabIndex = 0;
            // btnAceptar
            this.btnAceptar.DialogResult = DialogResult.OK;
            this.btnAceptar.Location = new Point(248, 184);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new Size(75, 23);
            this.btnAceptar.TabIndex = 1;
            this.btnAceptar.Text = "Aceptar";
            // btnCancelar
            this.btnCancelar.DialogResult = DialogResult.Cancel;
            this.btnCancelar.Location = new Point(329, 184);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new Size(75, 23);
            this.btnCancelar.TabIndex = 2;
            this.btnCancelar.Text = "Cancelar";
            // FormEditText
            this.AcceptButton = this.btnAceptar;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new Size(416, 219);
            this.Controls.Add(this.picPicture);
            this.Controls.Add(this.lblNotes);
            this.Controls.Add(this.txtNotes);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.btnCancelar);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEditText";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Notas de la imagen";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
