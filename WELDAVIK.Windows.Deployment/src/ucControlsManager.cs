/*
 * Puts an update notifier in the system tray around an Updater. ActivateIcon reads the local
 * registry data and starts the remote check, and an OK result with a newer version makes the icon
 * visible and shows its balloon. Clicking the balloon or the URL menu item opens the updates URL,
 * the check item opens a NotifyForm, and the close item hides the icon. The product name is shared
 * by the balloon title and the Updater.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using WELDAVIK.Deployment;

namespace WELDAVIK.Windows.Deployment
{
	public class ucControlsManager : System.Windows.Forms.Control
	{
		public delegate void EmptyDelegate();

		// Variables
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.NotifyIcon m_notifIcon;
		private System.Windows.Forms.ContextMenuStrip m_contextMenu;
		private System.Windows.Forms.ToolStripMenuItem cmitem_Check;
		private System.Windows.Forms.ToolStripMenuItem cmitem_gotoURL;
		private System.Windows.Forms.ToolStripSeparator cmitem_Separator1;
		private System.Windows.Forms.ToolStripMenuItem cmitem_Close;
	
		private string m_sProductName;
		private int m_iBallonTipDelay = 100;
		private Updater m_updater;

		public event EmptyDelegate OnStartURL;
		public event EmptyDelegate OnStartForm;

		[ System.ComponentModel.Description( "Nombre de la aplicación (nombre de distribución)." ) ]
		public string NameProduct
		{
			get { return m_sProductName; }
			set
			{
				// Assigning the current name does nothing. This relies on m_notifIcon already
				// existing, which is why both constructors call InitializeComponent first.
				if ( m_sProductName != value )
				{
					m_sProductName = value;
					m_notifIcon.BalloonTipTitle = m_sProductName;
					if ( m_updater != null )
						m_updater.NameProduct = m_sProductName;
				}
			}
		}

		[ System.ComponentModel.Description( "Tiempo que se muestra el globo con información. En milisegundos." ) ]
		public int BallonTipDelay
		{
			get { return m_iBallonTipDelay; }
			set { m_iBallonTipDelay = value; }
		}



		#region Constructors
		/// <summary>
		/// Es necesario que proporcione el nombre de la aplicación (tal y como se haya introducido en
		/// el subproject Deployment-Download-adv.deployment-cs).
		/// </summary>
		/// <param name="productname">Nombre de la aplicación.</param>
		/// <param name="ballonDelay">Tiempo que se muestra el globo con información. En milisegundos.</param>
		public ucControlsManager ( string productname, int ballonDelay )
		{
			// Required for Windows.Forms Class Composition Designer support
			this.InitializeComponent();

			m_updater = new Updater( productname );
			m_updater.OnCheckVersion += new Updater.CheckResultDelegate( m_updater_OnCheckVersion );

			// Runs after m_updater exists, so the setter passes the name on and replaces the
			// designer's balloon title with it.
			NameProduct = productname;

			m_iBallonTipDelay = ballonDelay;
		}
		
		public ucControlsManager ()
		{
			// Required for Windows.Forms Class Composition Designer support
			this.InitializeComponent();

			// m_sProductName starts as null, so the empty name still counts as a change and blanks
			// the balloon title; m_updater is still null here and is skipped.
			NameProduct = "";

			m_updater = new Updater( "" );
			m_updater.OnCheckVersion += new Updater.CheckResultDelegate( m_updater_OnCheckVersion );
		}
		#endregion

		#region Event handlers
		private void m_notifIcon_BalloonTipClicked(object sender, System.EventArgs e)
		{
			StartURL();
		}

		private void m_contextMenu_ItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
		{
			// Matches the item names set in InitializeComponent; the separator and any other item
			// do nothing.
			switch ( e.ClickedItem.Name )
			{
				case "cmitem_Check":
					StartForm();
					break;
				case "cmitem_Close":
					// This only hides the icon; a later check that finds a newer version shows it
					// again through ShowInfo.
					m_notifIcon.Visible = false;
					break;
				case "cmitem_gotoURL":
					StartURL();
					break;
			}
		}
		#endregion

		private delegate void MostrarInfoDelegate();
	
		private void m_updater_OnCheckVersion(object sender, ProductVersionCheckResult e)
		{
			switch ( e )
			{
				case ProductVersionCheckResult.OK:
				{
					// Version compares component by component. A remote 1.3 against a local 1.2.0
					// shows the balloon, but a remote 1.2 against a local 1.2.0 does not, because
					// a missing build component counts as lower.
					if ( m_updater.VerLast > m_updater.VerLocal )
						if ( InvokeRequired )
							Invoke ( new MostrarInfoDelegate( this.ShowInfo ) );
						else
							ShowInfo();
					break;
				}
			}
		}

		private void StartURL()
		{
			m_updater.StartURL();
		}

		private void StartForm()
		{
			NotifyForm frm = new NotifyForm(m_sProductName);
			frm.Show();
		}

		public void ShowInfo()
		{
			m_notifIcon.Visible = true;
			// The timeout is BallonTipDelay, in milliseconds.
			m_notifIcon.ShowBalloonTip ( m_iBallonTipDelay );
		}

		public void ActivateIcon(bool asyncMode)
		{
			// Incomplete registry data stops here without raising any check event, so the icon
			// stays hidden.
			if ( m_updater.GetLocalData() == false )
				return;

			m_updater.GetRemoteData (asyncMode);
		}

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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucControlsManager));
			this.m_notifIcon = new System.Windows.Forms.NotifyIcon(this.components);
			this.m_contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.cmitem_Check = new System.Windows.Forms.ToolStripMenuItem();
			this.cmitem_gotoURL = new System.Windows.Forms.ToolStripMenuItem();
			this.cmitem_Separator1 = new System.Windows.Forms.ToolStripSeparator();
			this.cmitem_Close = new System.Windows.Forms.ToolStripMenuItem();
			this.m_contextMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_notifIcon
			// 
			this.m_notifIcon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			this.m_notifIcon.BalloonTipText = "Hay una nueva versión disponible";
			this.m_notifIcon.BalloonTipTitle = "Hay una nueva versión disponible";
			this.m_notifIcon.ContextMenuStrip = this.m_contextMenu;
			this.m_notifIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("m_notifIcon.Icon")));
			this.m_notifIcon.Text = "Búsqueda de actualizaciones";
			this.m_notifIcon.BalloonTipClicked += new System.EventHandler(this.m_notifIcon_BalloonTipClicked);
			// 
			// m_contextMenu
			// 
			this.m_contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmitem_Check,
            this.cmitem_gotoURL,
            this.cmitem_Separator1,
            this.cmitem_Close});
			this.m_contextMenu.Name = "m_contextMenu";
			this.m_contextMenu.Size = new System.Drawing.Size(214, 76);
			this.m_contextMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.m_contextMenu_ItemClicked);
			// 
			// cmitem_Check
			// 
			this.cmitem_Check.Name = "cmitem_Check";
			this.cmitem_Check.Size = new System.Drawing.Size(213, 22);
			this.cmitem_Check.Text = "Comprobar actualizaciones";
			// 
			// cmitem_gotoURL
			// 
			this.cmitem_gotoURL.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmitem_gotoURL.Name = "cmitem_gotoURL";
			this.cmitem_gotoURL.Size = new System.Drawing.Size(213, 22);
			this.cmitem_gotoURL.Text = "Ir a URL";
			// 
			// cmitem_Separator1
			// 
			this.cmitem_Separator1.Name = "cmitem_Separator1";
			this.cmitem_Separator1.Size = new System.Drawing.Size(210, 6);
			// 
			// cmitem_Close
			// 
			this.cmitem_Close.Name = "cmitem_Close";
			this.cmitem_Close.Size = new System.Drawing.Size(213, 22);
			this.cmitem_Close.Text = "Cerrar";
			// 
			// ucControlsManager
			// 
			this.Size = new System.Drawing.Size(195, 112);
			this.m_contextMenu.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
