using System;
using WELDAVIK.Services;

namespace WELDAVIK.Runtime.DBLogger
{
    public class DBLogger:IServiceProvider
    {
        public const string csTablaDBLog = "GTKDBLog";

        public const string csCampoDescripcion = "descripcion";
        public const string csCampoUsuario = "Usuario";
        public const string csCampoFecha = "fecha";
        public const string csCampoTag = "tag";
        public const string csCampoidLog = "idLog";
        public const string csCampoTipo = "tipo";
        public const string csCampoAplicacion = "aplicacion";
        public const string csCampoVersionAplicacion = "version";
        public const string csCampoStack = "stack";

        public const string csTipoError = "ERROR";
        public const string csTipoWarning = "WARNING";
        public const string csTipoDebug = "DEBUG";
        public const string csTipoInfo = "INFO";
        public const string csTipoTrace = "TRACE";


        private bool m_bRegistradoComoLog;
        public bool RegistradoComoLog
        {
            get
            {
                return m_bRegistradoComoLog;
            }
            set
            {
                m_bRegistradoComoLog=value;
            }
        }
        public DBLogger()
        {
            Init();
        }

        
        public bool Init()
        {
            if (!ServiceManager.hasProvider(ServiceType.ServicePurgeDBGetTable) || !ServiceManager.hasProvider(ServiceType.ServiceProcessDBRequest))
            {
                Request r;
                r = ServiceManager.ProcessRequest(ServiceType.ServiceLogError, "Se requiere el servicio DBGetTAble");
                return false;
            }

            return createTabla();
        }
        protected bool createTabla()
        {
            Request r;
            r=ServiceManager.ProcessRequest(ServiceType.ServiceExistsDBTable,csTablaDBLog);
            if (!Convert.ToBoolean(r.Answer))
            {
                string sTabla=null;

                Request r2;
                r2 = ServiceManager.ProcessRequest(ServiceType.ServiceGetDBType);
                switch (r2.Answer.ToString())
                {
                    case "sqlserver":
                    default:
                        sTabla = @"CREATE TABLE [dbo].[GTKDBLog] (
	              [idLog] [int] IDENTITY (1, 1) NOT NULL ,
	              [tipo] [varchar] (10) COLLATE Latin1_General_CI_AI NOT NULL ,
                  [Usuario] varchar(100) NOT NULL,
	              [descripcion] [varchar] (200) COLLATE Latin1_General_CI_AI NOT NULL ,
                  [fecha] datetime  NOT NULL,
	              [tag] [varchar] (100) COLLATE Latin1_General_CI_AI NULL,
                  [aplicacion] varchar(100) COLLATE Latin1_General_CI_AI  NULL,
                  [version] varchar(20) COLLATE Latin1_General_CI_AI NULL,
                  [stack] text COLLATE Latin1_General_CI_AI NULL
                  ) ON [PRIMARY] ;
                  ALTER TABLE [dbo].[GTKDBLog] WITH NOCHECK ADD 
	              CONSTRAINT [PK__GTKDBSettings__5224328E] PRIMARY KEY  CLUSTERED 
	              (
		            [idLog]
	              )  ON [PRIMARY] ;";
                        break;
                    case "sqlite":
                        sTabla =@"CREATE TABLE [GTKDBLog] (
                [idLog] INTEGER  NOT NULL PRIMARY KEY AUTOINCREMENT,
                [tipo] varchar(10)  NOT NULL,
                [Usuario] varchar(100) NOT NULL,
                [descripcion] varchar(200)  NOT NULL,
                [fecha] datetime  NOT NULL,
                [tag] varchar(100),
                [aplicacion] varchar(100) NOT NULL,
                [version] varchar(20) NOT NULL,
                [stack] text NULL
                )";
                        break;
                }

                ServiceManager.ProcessRequest(ServiceType.ServiceProcessDBRequest, sTabla);
            }

            return true;
        }
        #region API
        bool bIsInside;
        public void ProcessRequest(Request req)
        {
            if (!bIsInside)
            {

                bIsInside = true;
                switch (req.ServiceType)
                {
                    
                    
                    case ServiceType.ServiceLogError:
                    case ServiceType.ServiceTriggerLogErrorNotification:
                        if (req.ServiceType == ServiceType.ServiceLogError && !m_bRegistradoComoLog)
                            ServiceManager.ProcessRequest(ServiceType.ServiceLogError, req.InputValues);
                        req.Result = generateLogItem(req.InputValues, csTipoError);
                        break;
                    case ServiceType.ServiceLogWarning:
                    case ServiceType.ServiceTriggerLogWarningNotification:
                        if (req.ServiceType == ServiceType.ServiceLogWarning && !m_bRegistradoComoLog)
                            ServiceManager.ProcessRequest(ServiceType.ServiceLogWarning, req.InputValues);
                        req.Result = generateLogItem(req.InputValues, csTipoWarning);
                        break;
                    case ServiceType.ServiceLogDebug:
                    case ServiceType.ServiceTriggerLogDebugNotification:
                        if (req.ServiceType == ServiceType.ServiceLogDebug && !m_bRegistradoComoLog)
                            ServiceManager.ProcessRequest(ServiceType.ServiceLogDebug, req.InputValues);
                        req.Result = generateLogItem(req.InputValues, csTipoDebug);
                        break;
                    case ServiceType.ServiceLogInfo:
                    case ServiceType.ServiceTriggerLogInfoNotification:
                        if (req.ServiceType == ServiceType.ServiceLogInfo && !m_bRegistradoComoLog)
                            ServiceManager.ProcessRequest(ServiceType.ServiceLogInfo, req.InputValues);
                        req.Result = generateLogItem(req.InputValues, csTipoInfo);
                        break;
                    case ServiceType.ServiceLogTrace:
                    case ServiceType.ServiceTriggerLogTraceNotification:
                        if (req.ServiceType == ServiceType.ServiceLogTrace && !m_bRegistradoComoLog)

                            ServiceManager.ProcessRequest(ServiceType.ServiceLogTrace, req.InputValues);
                        req.Result = generateLogItem(req.InputValues, csTipoTrace);
                        break;

                }
                bIsInside = false;
            }
        }
        private string filtraCampoSQL(string sValor)
        {
            return sValor.Replace("'", "´");
        }
        private Request.RequestResult generateLogItem(object[] InputValues,string sTipo)
        {
            string sMessage = InputValues[0].ToString();
            string sTag = "null";
            if (InputValues.Length > 1)
                sTag = "'" + filtraCampoSQL(InputValues[1].ToString()) + "'";

            string sQuery = "INSERT INTO GTKDBLog (descripcion, fecha, tag, tipo ,Usuario, aplicacion, version, stack)  VALUES ('" +
            filtraCampoSQL(sMessage) +
           "', " +
            DBConvertDateTimeToString(DateTime.Now) + ", " +
            sTag + ", '" +
            sTipo + "', '" +
            filtraCampoSQL(Environment.UserName) + "', '" +
            filtraCampoSQL(Environment.CommandLine) + "', '" +
            Environment.Version + "', '" +
            filtraCampoSQL(Environment.StackTrace) + "' )";

            Request r;
            r = ServiceManager.ProcessRequest(ServiceType.ServiceProcessDBRequest, sQuery);
            return r.Result;
        }
        private string DBConvertDateTimeToString(DateTime dateTime)
        {
            Request r;
            r = ServiceManager.ProcessRequest(ServiceType.ServiceConvertDBDateTimeToString, dateTime);
            if (r.Result == Request.RequestResult.Ok)
                return "'" + r.Answer.ToString() + "'";
            return null;
        }
        #endregion
        #region Servicios que provee
        public bool RegisterAllServices()
        {
            
            ServiceManager.registerServiceProvider(ServiceType.ServiceTriggerLogErrorNotification, this);
            ServiceManager.registerServiceProvider(ServiceType.ServiceTriggerLogDebugNotification, this);
            ServiceManager.registerServiceProvider(ServiceType.ServiceTriggerLogInfoNotification, this);
            ServiceManager.registerServiceProvider(ServiceType.ServiceTriggerLogTraceNotification, this);
            ServiceManager.registerServiceProvider(ServiceType.ServiceTriggerLogWarningNotification, this);
            return true;
        }
        /// <summary>
        /// Registra la clase para gestionar el servicios de log, con eso hará estar basado en el uso de BD.
        /// </summary>
        public bool RegisterLoggerServices()
        {
           m_bRegistradoComoLog = true;
            ServiceManager.registerServiceProvider(ServiceType.ServiceLogError, this);
            ServiceManager.registerServiceProvider(ServiceType.ServiceLogDebug, this);
            ServiceManager.registerServiceProvider(ServiceType.ServiceLogInfo, this);
            ServiceManager.registerServiceProvider(ServiceType.ServiceLogTrace, this);
            ServiceManager.registerServiceProvider(ServiceType.ServiceLogWarning, this);
            return true;
        }

        #endregion
    }
}
