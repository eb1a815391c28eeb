/*
 * Shows, in a small dialog, whether a newer version of one product exists. The constructor creates
 * an Updater for the product name and subscribes to its OnCheckVersion event. On Load the form
 * reads the local data first, and asks for the remote data only if that read succeeds. The result
 * comes back through the event handler, which writes the label and enables the download button
 * only when the published version is higher than the installed one. Exceptions from the remote
 * step land in the same label. The form owns the Updater and disposes it with its components.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using WELDAVIK.Deployment;

namespace WELDAVIK.Windows.Deployment
{
	/// <summary>
	/// Checks, when it is shown, whether a newer version of the product exists (Updater: registry
	/// data, version description fetched and its signature checked) and says so, or says why it
	/// could not tell. When there is a newer version it offers the download page.
	/// </summary>
	public class NotifyForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// {0} is the URL of the version description and {1} is a reason given without a final
		/// period, since the template adds one: the reason "La información de versión no es válida"
		/// ends up as "...no es válida.".
		/// </summary>
		private const string c_sURLErrorMessage = "Errores al localizar las actualizaciones disponibles en: {0}\r\n\r\n{1}.";

		// Variables
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.PictureBox picGears;
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.Button btnGotoURL;
		private System.Windows.Forms.Button btnClose;

		/// <summary>
		/// Kept only for the message shown when the registry holds no update data for the product.
		/// </summary>
		private string m_sProductName;
		/// <summary>
		/// Created in the constructor, used by every handler, and disposed in Dispose.
		/// </summary>
		private Updater m_updater;

		#region Constructor
		public NotifyForm ( string productName )
		{
			InitializeComponent();

			m_sProductName = productName;
			// This must come after InitializeComponent, which sets the plain title; in the other
			// order the designer title would overwrite this one.
			this.Text = "Búsqueda de actualizaciones - " + productName;

			m_updater = new Updater( productName );
			// Subscribed here, before Load can run, because GetRemoteData reports its outcome only
			// through this event.
			m_updater.OnCheckVersion += new Updater.CheckResultDelegate( m_updater_OnCheckVersion );
		}
		#endregion

		#region Event handlers
		private void NotifyForm_Load(object sender, System.EventArgs e)
		{
			// When the local data is missing, no remote request is made at all, and the download
			// button stays disabled.
			if ( m_updater.GetLocalData() == false )
			{
				lblMessage.Text = "No se encuentran los datos de actualización de " + m_sProductName +
					" en el registro: no es posible comprobar si hay una versión más reciente.";
				return;
			}

			// Synchronous check: the answer arrives through OnCheckVersion before GetRemoteData
			// returns. A description that cannot be fetched (Http gives null) ends here as an
			// exception; one that cannot be read is an XmlError.
			try
			{
				m_updater.GetRemoteData( false );
			}
			catch
			{
				// Any exception gives this one message; the button stays disabled because the
				// handler never got an OK result.
				lblMessage.Text = string.Format( c_sURLErrorMessage, m_updater.XmlURL, "No se ha podido obtener o leer la información de versión" );
			}
		}

		private void m_updater_OnCheckVersion(object sender, ProductVersionCheckResult e)
		{
			switch ( e )
			{
				case ProductVersionCheckResult.OK:
					// An equal or lower published version counts as up to date; only a strictly
					// higher one offers the download.
					if ( m_updater.VerLast > m_updater.VerLocal )
					{
						lblMessage.Text = string.Format( "Hay una nueva versión disponible: {0}.\r\nVersión instalada: {1}.\r\n\r\nPulse \"Ir a URL\" para abrir la página de descarga.",
							m_updater.VerLast, m_updater.VerLocal );
						// This is the only place that enables the button; the designer creates it
						// disabled.
						btnGotoURL.Enabled = true;
					}
					else
						lblMessage.Text = string.Format( "Tiene instalada la última versión ({0}).", m_updater.VerLocal );
					break;
				case ProductVersionCheckResult.SignFail:
					lblMessage.Text = string.Format( c_sURLErrorMessage, m_updater.XmlURL, "La firma de la información de versión no es válida" );
					break;
				case ProductVersionCheckResult.ErrorProductCode:
					lblMessage.Text = string.Format( c_sURLErrorMessage, m_updater.XmlURL, "La información de versión no corresponde a este producto" );
					break;
				case ProductVersionCheckResult.XmlError:
					lblMessage.Text = string.Format( c_sURLErrorMessage, m_updater.XmlURL, "La información de versión no es válida" );
					break;
				case ProductVersionCheckResult.PublicRSAKeyError:
					lblMessage.Text = "La clave pública instalada para comprobar la información de versión no es válida.";
					break;
				// Every result not handled above is reported as invalid registry data.
				default:
					lblMessage.Text = "Los datos de actualización del registro no son válidos: no es posible comprobar si hay una versión más reciente.";
					break;
			}
		}

		private void btnGotoURL_Click(object sender, System.EventArgs e)
		{
			try
			{
				// A failure to open the page is shown as a warning, so the exception does not
				// leave the click handler.
				m_updater.StartURL();
			}
			catch ( Exception ex )
			{
				MessageBox.Show( this, "No se ha podido abrir la página de descarga.\r\n\r\n" + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning );
			}
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// btnClose is also the form's AcceptButton and CancelButton, with DialogResult Cancel,
			// so Enter and Esc close the dialog as well.
			Close();
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
				// The Updater is released only on an explicit Dispose, together with the designer
				// components.
				if (m_updater != null)
				{
					m_updater.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.picGears = new System.Windows.Forms.PictureBox();
			this.lblMessage = new System.Windows.Forms.Label();
			this.btnGotoURL = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.picGears)).BeginInit();
			this.SuspendLayout();
			// 
			// picGears
			// 
			this.picGears.Image = WELDAVIK.Windows.Deployment.Properties.Resources.gears;
			this.picGears.Location = new System.Drawing.Point(12, 12);
			this.picGears.Name = "picGears";
			this.picGears.Size = new System.Drawing.Size(48, 48);
			this.picGears.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picGears.TabStop = false;
			// 
			// lblMessage
			// 
			this.lblMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lblMessage.Location = new System.Drawing.Point(72, 12);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(340, 110);
			this.lblMessage.Text = "Buscando actualizaciones...";
			// 
			// btnGotoURL
			// 
			this.btnGotoURL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnGotoURL.Enabled = false;
			this.btnGotoURL.Location = new System.Drawing.Point(226, 132);
			this.btnGotoURL.Name = "btnGotoURL";
			this.btnGotoURL.Size = new System.Drawing.Size(90, 25);
			this.btnGotoURL.TabIndex = 0;
			this.btnGotoURL.Text = "Ir a URL";
			this.btnGotoURL.Click += new System.EventHandler(this.btnGotoURL_Click);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(322, 132);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(90, 25);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "Cerrar";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// NotifyForm
			// 
			this.AcceptButton = this.btnClose;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(424, 169);
			this.Controls.Add(this.picGears);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.btnGotoURL);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NotifyForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Búsqueda de actualizaciones";
			this.Load += new System.EventHandler(this.NotifyForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.picGears)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
