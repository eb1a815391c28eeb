using System;
using System.ComponentModel;

namespace WELDAVIK.Windows.Deployment
{
	/// <summary>
	/// Component the main form places in its designer: "Buscar actualizaciones" calls ActivateForm,
	/// which shows the NotifyForm for ProductName (the same form ucControlsManager opens from its
	/// "Comprobar actualizaciones" item).
	/// </summary>
	public class UpdatesNotifier : System.ComponentModel.Component
	{
		private string m_sProductName = "";
		private int m_iBallonTipDelay = 100;

		#region Constructors
		public UpdatesNotifier ()
		{
		}

		public UpdatesNotifier ( IContainer container ) : this()
		{
			if ( container != null )
				container.Add( this );
		}
		#endregion

		[ System.ComponentModel.Description( "Nombre de la aplicación (nombre de distribución)." ) ]
		public string ProductName
		{
			get { return m_sProductName; }
			set { m_sProductName = value; }
		}

		[ System.ComponentModel.Description( "Tiempo que se muestra el globo con información. En milisegundos." ) ]
		public int BallonTipDelay
		{
			get { return m_iBallonTipDelay; }
			set { m_iBallonTipDelay = value; }
		}

		/// <summary>
		/// Shows, modally, the form that checks for a newer version and reports the result.
		/// </summary>
		public void ActivateForm()
		{
			using ( NotifyForm frm = new NotifyForm( m_sProductName ) )
			{
				frm.ShowDialog();
			}
		}
	}
}
