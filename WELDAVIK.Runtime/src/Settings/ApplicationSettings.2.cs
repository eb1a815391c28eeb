/*
 * Wraps one ApplicationSettingsBase instance as a process-wide singleton and exposes it through
 * direct calls and the service request interface. CreateInstance must run before Instance is read,
 * or Instance throws. ProcessRequest sends GetConfig, GetConfigProperties and SetConfig requests
 * to GetValue, Properties and SetValue. RegisterAllServices attaches this object to those three
 * service types in ServiceManager.
 */
using System;
using System.Configuration;
using WELDAVIK.Services;

namespace WELDAVIK.Runtime.Settings
{
	/// <summary>
	/// Acceso a la configuración de la aplicación.
	/// </summary>
	public class ApplicationSettings : WELDAVIK.Services.IServiceProvider
	{
		#region Fields
		protected static ApplicationSettings me;
		
		protected ApplicationSettingsBase m_appSettings;
		#endregion
		
		#region Constructors
		protected ApplicationSettings()
		{
		}

		public static void CreateInstance(ApplicationSettingsBase settings)
		{
			// Only the first call stores settings; later calls leave the existing instance and its
			// settings unchanged.
			if ( me == null )
			{
				me = new ApplicationSettings();
				me.m_appSettings = settings;
			}
		}
		#endregion
		
		#region Properties
		public static ApplicationSettings Instance
		{
			get
			{
				if ( me == null )
					throw new Exception("Objeto no instanciado");
				
				return me;
			}
		}

		public ApplicationSettingsBase Settings
		{
			get
			{
				return m_appSettings;
			}
		}
		
		public SettingsPropertyCollection Properties
		{
			get
			{
				return m_appSettings.Properties;
			}
		}
		#endregion
		
		/// <summary>
		/// Returns null for a name not defined in Properties, so callers cannot tell a missing
		/// setting from one whose stored value is null.
		/// </summary>
		public object GetValue(string settingname)
		{
			// Devuelve la configuración.
			if ( m_appSettings.Properties[settingname] == null )
			{
				return null;
			}
			return m_appSettings[settingname];
		}
		
		public bool SetValue(string settingname,object newvalue)
		{
			// Establece un nuevo valor de la configuración.
			SettingsProperty setting = m_appSettings.Properties[settingname];
            if ( setting == null )
			{
				return false;
			}
			// The runtime type must match the declared property type exactly; for example, a long
			// value for an int setting returns false and changes nothing.
			if ( setting.PropertyType != newvalue.GetType() )
			{
				return false;
			}
			// Asigna el nuevo valor de la configuración.
			m_appSettings[settingname] = newvalue;
			// Persists the change at once, so every successful call writes the settings store.
			m_appSettings.Save();
			return true;
		}

		//===============================================================================//
		// La implementación del Interface IServiceProvider
		//===============================================================================//
		public void ProcessRequest(Request request)
		{
			// Marked as attending before validation; the failure branches below overwrite this
			// with rrFAIL.
			request.Result = Request.RequestResult.rrATTENDING;
			switch ( request.ServiceType )
			{
				case ServiceType.GetConfig:
					// Verificación del tipo de parámetros recibidos
					if ( !request.FistInputValueIsString )
					{
						request.Result = Request.RequestResult.rrFAIL;
						return;
					}
					request.Answer = GetValue((string)request.InputValues[0]);
					break;
				case ServiceType.GetConfigProperties:
					request.Answer = Properties;
					break;
				case ServiceType.SetConfig:
					// Verificación del tipo de parámetros recibidos
					if ( (!request.FistInputValueIsString)
					  || (request.InputValues.Length < 2) )
					{
						request.Result = Request.RequestResult.rrFAIL;
						return;
					}
					// Answer carries the bool from SetValue, so a request can end as rrATTENDING
					// even when the value was rejected.
					request.Answer = SetValue( (string)request.InputValues[0], request.InputValues[1] );
					break;
				default:
					request.Result = Request.RequestResult.rrNOT_SUPPORTED;
					break;
			}
		}
		//===============================================================================//
		// El método de registro de servicios.
		//===============================================================================//
		public bool RegisterAllServices()
		{
			// 1.- Registra sus servicios
			// 1.1.- El Registro de configuración
			return ServiceManager.registerServiceProvider(
				ServiceType.GetConfig, this ) & ServiceManager.registerServiceProvider(
				ServiceType.GetConfigProperties, this ) &
				ServiceManager.registerServiceProvider(
				ServiceType.SetConfig, this );
		}
	}
}
