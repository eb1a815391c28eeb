/*
 * Writes dated, tagged log lines to an append-mode file and also serves as a service provider that
 * turns log requests into those same writes. Each public helper (Debug, Traza, Error, Info, Aviso)
 * checks its own enable flag and then calls the three-argument Write, which adds the date and tag.
 * That in turn calls the two-argument Write. The two-argument Write runs check4Log to open or
 * reopen the file and pick up the GTKLoggerLevel environment variable, and rotates the file once
 * it grows past MaxLogSize. It then copies the line to the optional external and console writers,
 * and writes it to the file only when its level is at most iNivelLog. All state is static, so
 * every Logger instance registered with ServiceManager shares one file and one level.
 */
using System;
using System.IO;
using WELDAVIK.Services;
using IServiceProvider = WELDAVIK.Services.IServiceProvider;

namespace WELDAVIK.Runtime.Logger
{
    /// <summary>
    /// Implementation of the IServiceProvider to send to a file all the data from the services
    /// </summary>
    public class Logger: IServiceProvider
    {
        /// <summary>
        /// Clamped level last accepted by the Nivel setter; it starts at NIVEL_MAX (5), and the
        /// setter compares against it to decide whether to do anything.
        /// </summary>
        private static int m_iNivelLog = NIVEL_MAX;

        /// <summary>
        /// Mínimo nivel de log de los posibles
        /// </summary>
        protected const int NIVEL_MIN = iNivelLogMin;
        /// <summary>
        /// Máximo nivel de log de los posibles
        /// </summary>
        protected const int NIVEL_MAX = iNivelLogMax;
        
        /// <summary>
        /// Mínimo nivel de log que aparecerá en el log
        /// </summary>
        protected const int iNivelLogMin = 0;
        /// <summary>
        /// Máximo nivel de log que aparecerá en el log
        /// </summary>
        protected const int iNivelLogMax = 5;

        /// <summary>
        /// Nivel que aparecerá en el log para la información de error
        /// </summary>
        public const int iNivelError = 0;
        /// <summary>
        /// Nivel que aparecerá en el log para la información traza
        /// </summary>
        public const int iNivelTraza = 1;
        /// <summary>
        /// Nivel que aparecerá en el log para la información normal
        /// </summary>
        public const int iNivelInfo = 2;
        /// <summary>
        /// Nivel que aparecerá en el log para toda la información
        /// </summary>
        public const int iNivelTodo = 3;

        /// <summary>
        /// Setting a level clamps it into 0..5 and copies the result into iNivelLog, which is the
        /// value Write actually filters on; for example Nivel = 9 stores 5 and Nivel = -1 stores 0.
        /// </summary>
        public static int Nivel {
            get { return m_iNivelLog; }
            set
            {
                // The comparison is against m_iNivelLog, not iNivelLog, so after setNivelLog has
                // changed iNivelLog, assigning the same value m_iNivelLog already holds leaves
                // iNivelLog as it is.
                if (m_iNivelLog != value)
                {
                    if (value < NIVEL_MIN)
                    {
                        m_iNivelLog = NIVEL_MIN;
                    }
                    else if (value > NIVEL_MAX)
                    {
                        m_iNivelLog = NIVEL_MAX;
                    }
                    else
                    {
                        m_iNivelLog = value;
                    }
                    iNivelLog = m_iNivelLog; // the filter that Write applies
                }
            }
        }

        /// <summary>
        /// Base name without extension; createLogFile appends ".log" and resolves it against the
        /// current directory.
        /// </summary>
        protected static String strLogFileName = "log";
        
        /// <summary>
        /// Full path of the open file, set by createLogFile; openFile and clear depend on it having
        /// been set.
        /// </summary>
        public static String strRealLogFileName;

        /// <summary>
        /// When false, the next Write closes the file and writes nothing, not even to the external
        /// or console writers.
        /// </summary>
        public static bool LogOn = true;

        /// <summary>
        /// Size limit in bytes, checked against the file stream length before each write; going
        /// past it triggers a rotation.
        /// </summary>
        public static long MaxLogSize=20000000;

        public static long lInitialTime = System.DateTime.Now.Ticks;

        /// <summary>
        /// Per-family switches; each one is checked by the matching helper before anything is
        /// formatted.
        /// </summary>
        public static bool bDebug = true;
        public static bool bTraza = true;
        public static bool bInfo = true;
        public static bool bError = true;
        public static bool bAviso = true;

        protected static long lTickes = 0;

        /// <summary>
        /// When true, every line is prefixed with DateTime.Now.ToString() ahead of the tag.
        /// </summary>
        public static bool gbMostrarFecha = true;
        protected static string gLoggingToThisFile;
        protected static bool gbLogFileChanged = false;

        public static bool bServicio = false;

        /// <summary>
        /// Level filter used by Write: a message is written to the file only when its level is less
        /// than or equal to this value. At the default of 5, every predefined level passes.
        /// </summary>
        protected static int iNivelLog = iNivelLogMax;
        protected static StreamWriter logFile = null;
        /// <summary>
        /// Re-entrancy guard: createLogFile calls Write, which calls check4Log, which could call
        /// createLogFile again while gbLogFileChanged is still true.
        /// </summary>
        protected static bool gbCreating = false;

        /// <summary>
        /// Log auxiliar que el usuario puede quer si quiere recibir la salida hacia otro StreamWriter
        /// </summary>
        public static StreamWriter externalLogger = null;

        /// <summary>
        /// Console del sistema al que enviar, si procede, la información de log
        /// </summary>
        public static TextWriter consoleWriter = null;



        /// <summary>
        /// Opens strRealLogFileName in append mode only when no writer is open; it does not set
        /// AutoFlush the way createLogFile does.
        /// </summary>
        public static void openFile()
        {
            if (logFile == null)
            {
                logFile = new StreamWriter(strRealLogFileName, true);
            }

        }

        /// <summary>
        /// Closes the file and renames it aside under the first free name, e.g. "/x/log.log"
        /// becomes "/x/log.log0deleted.log", or "...1deleted.log" if that name is taken. The next
        /// Write then creates a fresh file.
        /// </summary>
        public static void clear()
        {
            
            closeFile();
            int i = 0;
            String sNewName = strRealLogFileName;
            while (File.Exists(sNewName))
            {
                sNewName = String.Format("{0}{1}deleted.log", strRealLogFileName, i++);
            }
            File.Move(strRealLogFileName, sNewName);
            
        }

        /// <summary>
        /// Exceptions from Close are swallowed, and logFile is cleared only after Close returns, so
        /// a failed close leaves the old writer in place.
        /// </summary>
        public static void closeFile()
        {
            if (logFile != null)
            {
                try
                {
                    logFile.Close();
                    logFile = null;
                }
                catch (Exception e)
                {

                }
            }

        }

        /// <summary>
        /// Stores Environment.TickCount, in milliseconds, as the start mark that endCount subtracts
        /// from.
        /// </summary>
        public static void startCount()
        {
           lTickes = Environment.TickCount;
        }

        /// <summary>
        /// Logs the elapsed milliseconds since startCount, e.g. "(120) - load", through Debug at
        /// level 1.
        /// </summary>
        public static void endCount(String strTexto)
        {
            Debug(String.Format("({0}) - {1}",(Environment.TickCount - lTickes),strTexto));
        }

        /// <summary>
        /// Sets the filter directly, with no clamping and without updating m_iNivelLog.
        /// </summary>
        public static void setNivelLog(int iNivel)
        {
            iNivelLog = iNivel;
        }


        public static void Debug(String strMensaje, int iNivel)
        {
            if (bDebug)
            {
                Write(" DEBUG:",strMensaje, iNivel);
            }
        }

        public static void Debug(String strMensaje)
        {
            if (bDebug)
            {
                // The one-argument Debug uses level 1, the same value as iNivelTraza.
                Write(" DEBUG:", strMensaje, 1);
            }
        }
        public static void Traza(String strMensaje, int iNivel)
        {
            if (bTraza)
            {
                Write(" TRAZA:", strMensaje, iNivel);
            }

        }


        public static void Traza(String strMensaje)
        {
            if (bTraza)
            {
                Write(" TRAZA:", strMensaje, iNivelTraza);
            }
        }
        
        public static void Error(String strMensaje,int iNivel)
        {
            if (bError)
            {
                Write(" ERROR:",strMensaje, iNivel);
            }
        }
        

        public static void Error(String strMensaje)
        {
            if (bError)
            {
                Write(" ERROR:",strMensaje, iNivelError);
            }
        }

        public static void Info(String strMensaje, int iNivel)
        {
            if (bInfo)
            {
                Write(" INFO:", strMensaje, iNivel);
            }
        }


        public static void Info(String strMensaje)
        {
            if (bInfo)
            {
                Write(" INFO:",strMensaje,iNivelInfo);
            }
        }


        public static void Aviso(String strMensaje)
        {
            if (bAviso)
            {
                Write(" INFO:",strMensaje,iNivelInfo);
            }
        }

        public static void Aviso(String strMensaje, int iNivel)
        {
            if (bAviso)
            {
                Write(" AVISO:", strMensaje, iNivel);
            }
        }

        /// <summary>
        /// Setting a new name raises gbLogFileChanged, so the next Write makes check4Log create a
        /// writer for the new name.
        /// </summary>
        public static String LogFile { get { return strLogFileName; } set { strLogFileName = value; gbLogFileChanged = true; } }

        /// <summary>
        /// Returns LogOn, closing any open file first when logging is off so that Write sees a null
        /// writer and skips all output.
        /// </summary>
        protected static bool checkEnabled()
        {
            if (!LogOn)
            {
                closeLogFile();
            }
            return LogOn;
        }

        /// <summary>
        /// Resolves the full path, opens it for appending with AutoFlush on, and writes a start
        /// banner at level 0. Failures are only reported on the console, which leaves logFile null.
        /// </summary>
        protected static void createLogFile()
        {
            if (gbCreating) return;
            gbCreating = true;
            try
            {
                // Path.GetFullPath uses the current directory, so a later directory change makes
                // the path resolve to a different file.
                strRealLogFileName = Path.GetFullPath(strLogFileName + ".log");
                logFile = new StreamWriter(strRealLogFileName, true);
                if (logFile != null)
                {
                    gLoggingToThisFile = strRealLogFileName;
                    logFile.AutoFlush = true;
                    // The banner goes through Write; gbCreating stops the resulting check4Log call
                    // from re-entering this method, and gbLogFileChanged is cleared only after the
                    // banner.
                    Write("\r\nInicio de Log:" + System.DateTime.Now.ToString() + "---------------------------------------\r\n", 0);
                    gbLogFileChanged = false;
                }
                else
                {
                    Console.WriteLine("Error creando fichero de log");
                }
            }
            catch (Exception ee)
            {
                Console.WriteLine("Error creando fichero de log:" + ee.ToString());
            }

            gbCreating = false;
        }
        protected static void closeLogFile()
        {
            if (logFile != null)
            {
                try
                {
                    logFile.Close();
                    logFile = null;
                }
                catch (Exception e)
                {

                }
            }
        }

        protected static string ssLastEnviromentLoggerLevel = null;
        
        /// <summary>
        /// Runs before every write: it (re)creates the file when none is open or the name has
        /// changed, then rereads the environment variable.
        /// </summary>
        protected static void check4Log()
        {
            if (checkEnabled() && (logFile == null || gbLogFileChanged))
            {
                createLogFile();
            }

            // The level mapping below is applied only when the variable's value differs from the
            // last one seen, so changing the variable takes effect on the next write.
            String sLvl = Environment.GetEnvironmentVariable ("GTKLoggerLevel");
            if (sLvl != ssLastEnviromentLoggerLevel)
            { 
                ssLastEnviromentLoggerLevel = sLvl;

                // Matching ignores case; "TRACE" maps to level 1. Any other value leaves the
                // current level unchanged.
                switch (sLvl.ToLower()) 
                { 
                    case "error": 
                        Nivel = iNivelError; 
                        break; 
                    
                   case "info": 
                        Nivel = iNivelInfo; 
                        break; 
                    
                    case "trace": 
                        Nivel = iNivelTraza; 
                        break; 
                    
                    case "all": 
                        Nivel = iNivelTodo; 
                        break; 
                } 
            }

            
        }

        /// <summary>
        /// The rotation, external writer and console writer all sit inside the logFile check, so
        /// nothing is output when no file could be opened.
        /// </summary>
        protected static void Write(String strMensaje, int iNivel)
        {
            check4Log();
            if (logFile != null)
            {
                // Rotation closes the file, renames it with the day of year, hour and minute, and
                // then recreates the original name.
                if (logFile.BaseStream.Length > MaxLogSize)
                {
                    closeLogFile();
                    // For example, log at day 45, 13:07 becomes "log_prev45-13-7.log".
                    String strNewFileName=strLogFileName + "_prev" + System.DateTime.Now.DayOfYear + "-" + System.DateTime.Now.Hour + "-" + System.DateTime.Now.Minute;                	
                    try
                    {
                    	String strSource = strLogFileName + ".log";
                    	String strDest = strNewFileName + ".log";
                    	// Si el fichero ya existe se numera el nuevo.
                    	for (int i = 1; File.Exists(strDest); i++)
                    	{
                    		// A second rotation in the same minute gets "_1", then "_2", and so
                    		// on.
                    		strDest = strNewFileName + "_" + i + ".log";
                    	}
						File.Move(strSource, strDest);
                    }
                    catch (Exception ee)
                    {
                        Console.WriteLine("Error moviendo fichero de log:" + ee.ToString());
                    }
                    createLogFile();
                }
                // The external and console writers receive every message before the level filter,
                // so they also get lines that are filtered out of the file.
                if (externalLogger != null)
                {
                    externalLogger.WriteLine(strMensaje);
                }
                if (consoleWriter != null)
                {
                    consoleWriter.WriteLine(strMensaje);
                }
                // For example, with iNivelLog = 2, Error (0), Traza (1) and Info (2) are written,
                // while level 3 (iNivelTodo) is dropped.
                if (iNivel <= iNivelLog)
                {

                    if (logFile == null)
                    {
                        System.Console.WriteLine("Fichero de log nulo:");
                        return;
                    }

                    logFile.WriteLine(strMensaje);
                }
            }
        }

        /// <summary>
        /// Tags begin with a space, so a line reads as the date, then " ERROR:", then the message.
        /// </summary>
        protected static void Write(String strTipo, String strMensaje, int iNivel)
        {
            if (gbMostrarFecha)
            {
                Write(System.DateTime.Now.ToString() + strTipo + strMensaje, iNivel);
            }
            else
            {
                Write(strTipo + strMensaje, iNivel);
            }
        }

        /// <summary>
        /// Uses level NIVEL_MIN (0), which passes every possible filter setting.
        /// </summary>
        protected static void Write(String strTipo, String strMensaje)
        {
            Write(strTipo, strMensaje, NIVEL_MIN);
        }

        #region IServiceProvider Members

        /// <summary>
        /// Registers this instance for the five log service types. The &amp;= operator still calls
        /// every registration, and the result is true only if all five succeed.
        /// </summary>
        public bool RegisterAllServices()
        {
            bool res = ServiceManager.registerServiceProvider(ServiceType.LogWarning, this);
            res &= ServiceManager.registerServiceProvider(ServiceType.LogError, this);
            res &= ServiceManager.registerServiceProvider(ServiceType.LogTrace, this);
            res &= ServiceManager.registerServiceProvider(ServiceType.LogInfo, this);
            res &= ServiceManager.registerServiceProvider(ServiceType.LogDebug, this);
            return res;
        }

        /// <summary>
        /// Database output is registered on its own, so a provider can take log requests without
        /// it.
        /// </summary>
        public bool RegisterDatabaseOutput()
        {
           return ServiceManager.registerServiceProvider(ServiceType.DatabaseOutput, this);
        }

        /// <summary>
        /// The first input must be a string, otherwise the request fails with WrongInputValues; the
        /// log cases then cast that value and ignore any other inputs.
        /// </summary>
        public void ProcessRequest(Request request)
        {  
            if (request.FistInputValueIsString == false)
            {
                request.Result = Request.RequestResult.WrongInputValues;
                return;
            }

            // Set before dispatch so every handled type reports NoErrors; only the default branch
            // overwrites it.
            request.Result = Request.RequestResult.NoErrors;
            
            switch (request.ServiceType)
            {
                case ServiceType.LogWarning:
                    {
                        Aviso((String)request.InputValues[0]);
                    }
                    break;
                case ServiceType.LogDebug:
                    {
                        Debug((String)request.InputValues[0]);
                    }
                    break;
                case ServiceType.LogError:
                    {
                        Error((String)request.InputValues[0]);
                    }
                    break;
                case ServiceType.LogInfo:
                    {
                        Info((String)request.InputValues[0]);
                    }
                    break;
                case ServiceType.LogTrace:
                    {
                        Traza((String)request.InputValues[0]);
                    }
                    break;

                // Joins every non-null input, each followed by CRLF, and logs the result as an
                // error at level 0. For example, ["a", null, 3] becomes "a\r\n3\r\n".
                case ServiceType.DatabaseOutput:
                    {
                        String sOut = "";
                        foreach (object o in request.InputValues)
                        {
                            if (o != null)
                            {
                                sOut += o.ToString() + "\r\n";
                            }
                        }
                        Error(sOut);
                    }
                    break;
                // Any other service type routed here is answered with NoProvider and nothing is
                // logged.
                default:
                    {
                        request.Result = Request.RequestResult.NoProvider;
                    }
                    break;
            }
        }
        #endregion
    }
}
