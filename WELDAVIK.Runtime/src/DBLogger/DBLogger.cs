/*
 * Writes log messages as rows of a database table. It does all of its database work through
 * requests to ServiceManager. When built, it checks that the needed database services are present
 * and creates the GTKDBLog table if it is missing. It then handles the DBLog* request types, and
 * also the plain Log* types once RegisterLoggerServices has run. Each request becomes one INSERT
 * statement. That statement records the message, an optional tag, the type, the user, the command
 * line, the runtime version and the stack trace.
 */
using System;
using WELDAVIK.Services;
using IServiceProvider = WELDAVIK.Services.IServiceProvider;

namespace WELDAVIK.Runtime.DBLogger
{
    public class DBLogger:IServiceProvider
    {
        /// <summary>
        /// The table and column names are also written out as literals in the CREATE TABLE and
        /// INSERT statements below, so renaming one of these constants alone has no effect on the
        /// SQL.
        /// </summary>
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

        /// <summary>
        /// These values go into the tipo column, which is varchar(10); every one of them fits.
        /// </summary>
        public const string csTipoError = "ERROR";
        public const string csTipoWarning = "WARNING";
        public const string csTipoDebug = "DEBUG";
        public const string csTipoInfo = "INFO";
        public const string csTipoTrace = "TRACE";


        /// <summary>
        /// This is true once RegisterLoggerServices has run. ProcessRequest reads it to decide
        /// whether Log* requests should also be passed on to ServiceManager.
        /// </summary>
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

        
        /// <summary>
        /// Returns false after reporting through LogError if either DBGetTable or DBExecuteNonQuery
        /// has no provider. Otherwise it returns the result of createTabla.
        /// </summary>
        public bool Init()
        {
            if (!ServiceManager.hasProvider(ServiceType.DBGetTable) || !ServiceManager.hasProvider(ServiceType.DBExecuteNonQuery))
            {
                ServiceManager.ProcessRequest(ServiceType.LogError, "Se requiere el servicio DBGetTAble");
                return false;
            }

            return createTabla();
        }
        /// <summary>
        /// Asks DBExistsTable whether GTKDBLog exists and builds it only when the answer converts
        /// to false. It returns true whether the table existed, was created, or the execute request
        /// failed.
        /// </summary>
        protected bool createTabla()
        {
            Request r;
            r=ServiceManager.ProcessRequest(ServiceType.DBExistsTable,csTablaDBLog);
            if (!Convert.ToBoolean(r.Answer))
            {
                string sTabla=null;

                Request r2;
                r2 = ServiceManager.ProcessRequest(ServiceType.DBGetDBType);
                // Only "sqlite" gets its own DDL; any other answer, including "sqlserver", falls
                // to the SQL Server statement with its identity key and collations.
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

                // The SQL Server text holds both CREATE TABLE and ALTER TABLE, sent together in
                // one DBExecuteNonQuery request.
                ServiceManager.ProcessRequest(ServiceType.DBExecuteNonQuery, sTabla);
            }

            return true;
        }
        #region API
        /// <summary>
        /// This is set while a request is being handled. Any request that reaches this instance
        /// during that time, for example one raised while the INSERT runs, returns at once without
        /// logging and without setting Result.
        /// </summary>
        bool bIsInside;
        public void ProcessRequest(Request req)
        {
            if (!bIsInside)
            {

                bIsInside = true;
                switch (req.ServiceType)
                {
                    
                    
                    case ServiceType.LogError:
                    case ServiceType.DBLogError:
                        // A Log* request that reaches this class while it is not the registered
                        // logger is also sent on to ServiceManager's LogError provider; the DBLog*
                        // variants are only written to the table.
                        if (req.ServiceType == ServiceType.LogError && !m_bRegistradoComoLog)
                            ServiceManager.ProcessRequest(ServiceType.LogError, req.InputValues);
                        req.Result = generateLogItem(req.InputValues, csTipoError);
                        break;
                    case ServiceType.LogWarning:
                    case ServiceType.DBLogWarning:
                        if (req.ServiceType == ServiceType.LogWarning && !m_bRegistradoComoLog)
                            ServiceManager.ProcessRequest(ServiceType.LogWarning, req.InputValues);
                        req.Result = generateLogItem(req.InputValues, csTipoWarning);
                        break;
                    case ServiceType.LogDebug:
                    case ServiceType.DBLogDebug:
                        if (req.ServiceType == ServiceType.LogDebug && !m_bRegistradoComoLog)
                            ServiceManager.ProcessRequest(ServiceType.LogDebug, req.InputValues);
                        req.Result = generateLogItem(req.InputValues, csTipoDebug);
                        break;
                    case ServiceType.LogInfo:
                    case ServiceType.DBLogInfo:
                        if (req.ServiceType == ServiceType.LogInfo && !m_bRegistradoComoLog)
                            ServiceManager.ProcessRequest(ServiceType.LogInfo, req.InputValues);
                        req.Result = generateLogItem(req.InputValues, csTipoInfo);
                        break;
                    case ServiceType.LogTrace:
                    case ServiceType.DBLogTrace:
                        if (req.ServiceType == ServiceType.LogTrace && !m_bRegistradoComoLog)

                            ServiceManager.ProcessRequest(ServiceType.LogTrace, req.InputValues);
                        req.Result = generateLogItem(req.InputValues, csTipoTrace);
                        break;

                }
                bIsInside = false;
            }
        }
        /// <summary>
        /// Replaces each apostrophe with an acute accent (´), so the value cannot end the
        /// single-quoted SQL literal it is placed in. The length stays the same.
        /// </summary>
        private string filtraCampoSQL(string sValor)
        {
            return sValor.Replace("'", "´");
        }
        /// <summary>
        /// Builds one INSERT for the row and returns the Result of the DBExecuteNonQuery request.
        /// InputValues[0] is the message and must be present; InputValues[1], if given, is the tag.
        /// </summary>
        private Request.RequestResult generateLogItem(object[] InputValues,string sTipo)
        {
            string sMessage = InputValues[0].ToString();
            // With only a message, the unquoted SQL keyword null is inserted for tag. With a
            // second value "x", the fragment becomes 'x'.
            string sTag = "null";
            if (InputValues.Length > 1)
                sTag = "'" + filtraCampoSQL(InputValues[1].ToString()) + "'";

            // The message is cut to 200 characters to fit descripcion, and the command line to 100
            // characters to fit aplicacion. For example, a 250-character message keeps its first
            // 200 characters. Because filtering never changes the length, the limit still holds
            // after it.
            string sQuery = "INSERT INTO GTKDBLog (descripcion, fecha, tag, tipo ,Usuario, aplicacion, version, stack)  VALUES ('" +
            filtraCampoSQL(sMessage.Substring(0, Math.Min(sMessage.Length, 200))) +
           "', " +
            DBConvertDateTimeToString(DateTime.Now) + ", " +
            sTag + ", '" +
            sTipo + "', '" +
            filtraCampoSQL(Environment.UserName) + "', '" +
            filtraCampoSQL(Environment.CommandLine.Substring(0, Math.Min(Environment.CommandLine.Length, 100))) + "', '" +
            Environment.Version + "', '" +
            filtraCampoSQL(Environment.StackTrace) + "' )";

            Request r;
            r = ServiceManager.ProcessRequest(ServiceType.DBExecuteNonQuery, sQuery);
            return r.Result;
        }
        private string DBConvertDateTimeToString(DateTime dateTime)
        {
            Request r;
            r = ServiceManager.ProcessRequest(ServiceType.DBConvertDateTimeToString, dateTime);
            // Only a NoErrors result yields a quoted date. Otherwise null is returned, and the
            // concatenation above then adds nothing where the date would go.
            if (r.Result == Request.RequestResult.NoErrors)
                return "'" + r.Answer.ToString() + "'";
            return null;
        }
        #endregion
        #region Servicios que provee
        /// <summary>
        /// Registers only the DBLog* types, so this class writes rows when those are requested
        /// explicitly and leaves the plain Log* providers as they are.
        /// </summary>
        public bool RegisterAllServices()
        {
            
            ServiceManager.registerServiceProvider(ServiceType.DBLogError, this);
            ServiceManager.registerServiceProvider(ServiceType.DBLogDebug, this);
            ServiceManager.registerServiceProvider(ServiceType.DBLogInfo, this);
            ServiceManager.registerServiceProvider(ServiceType.DBLogTrace, this);
            ServiceManager.registerServiceProvider(ServiceType.DBLogWarning, this);
            return true;
        }
        /// <summary>
        /// Registra la clase para gestionar el servicios de log, con eso hará estar basado en el uso de BD.
        /// </summary>
        public bool RegisterLoggerServices()
        {
           // The flag is set before registering. Once this instance handles Log* requests,
           // ServiceManager would route them back here, so ProcessRequest must stop forwarding
           // them.
           m_bRegistradoComoLog = true;
            ServiceManager.registerServiceProvider(ServiceType.LogError, this);
            ServiceManager.registerServiceProvider(ServiceType.LogDebug, this);
            ServiceManager.registerServiceProvider(ServiceType.LogInfo, this);
            ServiceManager.registerServiceProvider(ServiceType.LogTrace, this);
            ServiceManager.registerServiceProvider(ServiceType.LogWarning, this);
            return true;
        }

        #endregion
    }
}
