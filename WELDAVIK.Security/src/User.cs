/*
 * Represents the current user. Login stores it in one process-wide instance. Its identity fields
 * are set directly or from a DataRow whose columns are also kept, lowercased, in a property
 * dictionary. Role checks go to the access service on each call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using WELDAVIK.Services;

namespace WELDAVIK.Security
{
	public class User
	{
		/// <summary>
		/// Holds the shared current user. Login assigns it only when the login request succeeds.
		/// </summary>
		private static User me = null;
		private string m_sNombre,m_sUsername;
		private int m_idUsuario;
		private bool m_bIsAdmin;
		private Dictionary<string,object> m_properties;

		public static User Instance {
			get {
				return me;
			}
			internal set {
				me = value;
			}
		}
				
		public string Nombre
		{
			get { return m_sNombre; }
			set { m_sNombre = value; }
		}
		public string Username
		{
			get { return m_sUsername; }
			set { m_sUsername = value; }
		}
		
		public int ID
		{
			get { return m_idUsuario; }
			set { m_idUsuario = value; }
		}
		
		public const string csCampoIDUser = "iduser";
		public const string csCampoUserName = "username";
		public const string csCampoName = "name";
		public const string csCampoIsAdmin = "isadmin";

        public virtual bool IsAdministrator
        {
            get { return m_bIsAdmin; }
            set { m_bIsAdmin = value; }
        }
		public object this[string key] { 
			get {
				// Keys are stored lowercased, so the lookup ignores case. A missing key returns
				// null instead of throwing.
				if ( m_properties.ContainsKey( key.ToLower())) {
					return m_properties[key.ToLower()];
				}
				return null;
			}
		}
		public Dictionary<string, object> Properties {
			get { return this.m_properties; }
			set { this.m_properties = value; }
		}
	    public virtual bool Can( string sRole)
		{
	        bool bOk = false;
	        // Each call queries the service, and no result is cached. An answer above zero grants
	        // the role; an error or a null answer denies it.
	        Request req = ServiceManager.ProcessRequest(ServiceType.UserAccess, m_idUsuario, sRole);
	        if (req.Result == Request.RequestResult.NoErrors && req.Answer!=null)
	        {
	            bOk = Convert.ToInt32(req.Answer) > 0;
	        }

			return bOk;
		}
		
		/// <summary>
		/// Crea una instancia de la clase Usuario con el id y el nombre indicados
		/// </summary>
		public User( int id,string nombre)
		{
            m_sNombre = nombre;
            m_idUsuario = id;
            m_bIsAdmin = false;
            m_sUsername = string.Empty;
            m_properties = new Dictionary<string, object>();
		}
		
		/// <summary>
		/// An ID of -1 marks a user who is not logged in, as Logged checks.
		/// </summary>
		public User(): this( -1,string.Empty)
		{
		}
        /// <summary>
        /// Crea un usuario basado en una fila con los datos del mismo
        /// </summary>
		public User( DataRow fila): this()
		{
			foreach( DataColumn col in fila.Table.Columns) {
				string s = col.ColumnName;
				// Every column is kept under its lowercased name, and the known names below also
				// fill the typed fields; for example, a column "IdUser" holding 7 sets ID to 7.
				m_properties.Add( s.ToLower(),fila[s]);
				switch( s.ToLower()) {
					case csCampoIDUser:
					    m_idUsuario = Convert.ToInt32(fila[s]);
						break;
					case csCampoUserName:
					    m_sUsername = Convert.ToString(fila[s]);
						break;
					case csCampoName:
						m_sNombre = Convert.ToString(fila[s]);
						break;
					case csCampoIsAdmin:
						m_bIsAdmin = Convert.ToBoolean(fila[s]);
						break;
				}
			}
		}
		/// <summary>
		/// True si esta logeado (ID != -1)
		/// </summary>
		public bool Logged {
			get { return this.ID != -1; }
		}
	}
}
