using System;
using System.IO;
using WELDAVIK.Services;

namespace WELDAVIK.Runtime.Logger
{
    /// <summary>
    /// COnsola interna de log
    /// </summary>
    public class Logger : WELDAVIK.Services.IServiceProvider
    {
        //NIVELES DE ERROR
        public const int iNivelError = 0;
        public const int iNivelTraza = 1;
        public const int iNivelInfo = 2;
        public const int iNivelTodo = 3;

        /// <summary>
        /// Bounds used by the Nivel setter to clamp values, so 7 becomes 5 and -2 becomes 0.
        /// </summary>
        protected const int NIVEL_MIN = 0;
        protected const int NIVEL_MAX = 5;

        protected const int iNivelLogMin = 0;
        protected const int iNivelLogMax = 5;

        /// <summary>
        /// Backs the Nivel property only; Write filters on iNivelLog, which setNivelLog changes.
        /// </summary>
        private static int m_iNivelLog = 5;

        protected static string strLogFileName = "log";

        // Las variables que indican el nivel de los mensajes de error
        public static bool LogOn = true;
        /// <summary>
        /// Size in bytes above which Write rotates the file, about 20 MB.
        /// </summary>
        public static long MaxLogSize = 20000000;
        public static long lInitialTime = DateTime.Now.Ticks;

        public static bool bDebug = true;
        public static bool bTraza = true;
        public static bool bInfo = true;
        public static bool bError = true;
        public static bool bAviso = true;

        public static bool gbMostrarFecha = true;

        public static string strRealLogFileName;

        // Guarda el tiempo actual para los contadores
        protected static long lTickes = 0;

        protected static bool gbLogFileChanged = false;

        // Esta instancia es el log que guarda los mensajes
        protected static StreamWriter logFile = null;
        /// <summary>
        /// Guards createLogFile against re-entry, since it calls Write, which can call
        /// createLogFile again.
        /// </summary>
        protected static bool gbCreating = false;
        protected static string gLoggingToThisFile;

        /// <summary>
        /// Flag para indicar que estamos 
        /// arrancandolo como un servicio.
        /// </summary>
        public static bool bServicio = false;

        // nivel de logging actual
        protected static int iNivelLog = 5;

        #region PROPIEDADES

        /// <summary>
        /// Nivel del log:
        /// NIVEL_MIN
        /// NIVEL_MAX
        /// </summary>
        public static int Nivel
        {
            get
            {
                return m_iNivelLog;
            }

            // Clamps to NIVEL_MIN..NIVEL_MAX instead of rejecting out-of-range values.
            set
            {
                if (m_iNivelLog == value)
                {
                    return;
                }

                if (value < NIVEL_MIN)
                {
                    m_iNivelLog = NIVEL_MIN;
                    return;
                }

                if (value > NIVEL_MAX)
                {
                    m_iNivelLog = NIVEL_MAX;
                    return;
                }

                m_iNivelLog = value;
            }
        }
        #endregion

        // Abre el fichero de log
        public static void openFile()
        {
            if (logFile == null)
            {
                logFile = new StreamWriter(strRealLogFileName, true);
            }
        }

        // Resetea el fichero
        public static void clear()
        {
            // The writer must be closed before the file can be moved.
            closeFile();
            // Busca un fichero libre de tipo muerto para hacer el rename
            int j = 0;
            string fileName = strRealLogFileName;
            // Tries the bare name, then name0deleted.log, name1deleted.log and so on until a free
            // name is found.
            while (File.Exists(fileName))
            {
                fileName = string.Format("{0}{1}deleted.log", strRealLogFileName, j++);
            }
            File.Move(strRealLogFileName, fileName);
        }

        // cierra el fichero
        public static void closeFile()
        {
            if (logFile != null)
            {
                try
                {
                    logFile.Close();
                    logFile = null;
                }
                catch
                {
                }
            }
        }

        // Inicia un contador para medir el tiempo
        public static void startCount()
        {
            // Environment.TickCount is in milliseconds, so endCount logs the elapsed milliseconds.
            lTickes = Environment.TickCount;
        }

        // Finaliza el contador y escribe el tiempo en el log
        public static void endCount(string strTexto)
        {
            Debug(string.Format("({0}) - {1}", Environment.TickCount - lTickes, strTexto));
        }

        // Setea el nivel de log
        public static void setNivelLog(int iNivel)
        {
            // This is the threshold Write compares against; a message is written when its level is
            // at or below it.
            iNivelLog = iNivel;
        }

        // Escribe un mensaje de DEBUG
        public static void Debug(string strMensaje, int iNivel)
        {
            if (bDebug)
            {
                Write(" DEBUG:", strMensaje, iNivel);
            }
        }
        public static void Debug(string strMensaje)
        {
            if (bDebug)
            {
                // Messages logged without a level use level 1 here; Error uses 0 and Info and
                // Aviso use 2.
                Write(" DEBUG:", strMensaje, 1);
            }
        }

        // Escribe un mensaje de TRAZA
        public static void Traza(string strMensaje, int iNivel)
        {
            if (bTraza)
            {
                Write(" TRAZA:", strMensaje, iNivel);
            }
        }
        public static void Traza(string strMensaje)
        {
            if (bTraza)
            {
                Write(" TRAZA:", strMensaje, 1);
            }
        }


        // Escribe un mensaje de Error
        public static void Error(string strMensaje, int iNivel)
        {
            if (bError)
            {
                Write(" ERROR:", strMensaje, iNivel);
            }
        }
        public static void Error(string strMensaje)
        {
            if (bError)
            {
                Write(" ERROR:", strMensaje, iNivelError);
            }
        }

        // Escribe un mensaje de Info
        public static void Info(string strMensaje, int iNivel)
        {
            if (bInfo)
            {
                Write(" INFO:", strMensaje, iNivel);
            }
        }
        public static void Info(string strMensaje)
        {
            if (bInfo)
            {
                Write(" INFO:", strMensaje, iNivelInfo);
            }
        }

        /// <summary>
        /// Writes with the " INFO:" tag, unlike the two-argument overload, which uses " AVISO:".
        /// </summary>
        public static void Aviso(string strMensaje)
        {
            if (bAviso)
            {
                Write(" INFO:", strMensaje, iNivelInfo);
            }
        }

        // Escribe un mensaje de Aviso
        public static void Aviso(string strMensaje, int iNivel)
        {
            if (bAviso)
            {
                Write(" AVISO:", strMensaje, iNivel);
            }
        }

        /// <summary>
        /// Nombre base del log.
        /// Se añade el .log al final
        /// </summary>
        public static string LogFile
        {
            get
            {
                return strLogFileName;
            }
            set
            {
                strLogFileName = value;
                // The next Write reopens the log under the new name.
                gbLogFileChanged = true;
            }
        }

        /// <summary>
        /// Mira si los logs estan activos, si no lo están cierra
        /// cualquiera que estuviera abierto
        /// </summary>
        /// <returns>True si los logs están activos. False si no</returns>
        protected static bool checkEnabled()
        {
            // Turning LogOn off closes any open file on the next write.
            if (!LogOn)
            {
                closeLogFile();
            }

            return LogOn;
        }

        /// <summary>
        /// Este método crea un fichero de Log y lo abre
        /// </summary>
        protected static void createLogFile()
        {
            // Si estamos creando el fichero a la vez que intentamos
            // abrir otro, nos salimos.
            if (gbCreating)
            {
                return;
            }

            gbCreating = true;
            try
            {
                // Relative names resolve against the current working directory, so "log" becomes
                // <cwd>\log.log.
                strRealLogFileName = Path.GetFullPath(strLogFileName + ".log");

                // Opens in append mode, so a restart keeps adding to the existing file.
                logFile = new StreamWriter(strRealLogFileName, true);
                if (logFile != null)
                {
                    gLoggingToThisFile = strRealLogFileName;
                    // Flushes after every line so nothing is lost if the process ends without
                    // closing the file.
                    logFile.AutoFlush = true;
                    // The opening banner is written at level 0, so it appears at every log level;
                    // gbCreating stops it from recursing into createLogFile.
                    Write(
                        "\r\nInicio de Log:" +
                        DateTime.Now.ToString() +
                        "---------------------------------------\r\n", iNivelError);
                    gbLogFileChanged = false;
                }
                else
                {
                    Console.WriteLine("Error creando fichero de log");
                }
            }
            catch (Exception E)
            {
                Console.WriteLine("Error creando fichero de log:" + E.ToString());
            }

            // Reset even after a failure so later writes can try to create the file again.
            gbCreating = false;
        }

        /// <summary>
        /// Cierra el fichero de log si está abierto
        /// </summary>
        protected static void closeLogFile()
        {
            if (logFile != null)
            {
                try
                {
                    logFile.Close();
                    logFile = null;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Comprueba que el fichero de log está activo si no lo abre
        /// </summary>
        protected static void check4Log()
        {
            // A changed file name forces a reopen even when logging is off or a file is already
            // open.
            if ((checkEnabled() && logFile == null) || gbLogFileChanged)
            {
                createLogFile();
            }
        }

        public Logger()
        {
        }

        /// <summary>
        /// Escribe en el fichero actual, si este
        /// está abierto.
        /// </summary>
        /// <param name="strMensaje">Mensaje a escribir</param>
        /// <param name="iNivel">el nivel del mensaje</param>
        protected static void Write(string strMensaje, int iNivel)
        {
            check4Log();

            // Si tenemos un log abierto escribimos
            if (logFile != null)
            {
                // Rotation is checked before writing, so the file can grow one message past
                // MaxLogSize.
                if (logFile.BaseStream.Length > MaxLogSize)
                {
                    closeLogFile();
                    string nombrebackup;
                    // The backup name uses day of year, hour and minute, e.g. log_prev45-13-7; a
                    // second rotation in the same minute finds the name taken and skips the move.
                    nombrebackup = strLogFileName + "_prev" + DateTime.Now.DayOfYear + "-" + DateTime.Now.Hour + "-" + DateTime.Now.Minute;
                    try
                    {
                        string origen;
                        string destino;
                        // Built from the base name, not strRealLogFileName, so it depends on the
                        // working directory being unchanged.
                        origen = strLogFileName + ".log";
                        destino = nombrebackup + ".log";
                        if (!File.Exists(destino))
                            File.Move(origen, destino);
                    }
                    catch { }
                    createLogFile();
                }
                // The external and console writers get every message regardless of its level.
                if (externalLogger != null)
                {
                    externalLogger.WriteLine(strMensaje);
                }

                if (consoleWriter != null)
                {
                    consoleWriter.WriteLine(strMensaje);
                }


                // Escribimos el mensaje en el logfile
                if ((iNivel <= iNivelLog))
                {
                    if (logFile == null)
                    {
                        Console.WriteLine("Fichero de log nulo:");
                    }
                    else
                    {


                        logFile.WriteLine(strMensaje);

                    }
                }
            }
        }

        public static StreamWriter externalLogger = null;
        /// <summary>
        /// just for custom implementations
        /// reidirectin all output to this device
        /// </summary>
        public static TextWriter consoleWriter = null;

        /// <summary>
        /// Escribe en el fichero actual, si este
        /// está abierto. Incluye la fecha
        /// </summary>
        /// <param name="strTipo">Tipo de mensaje</param>
        /// <param name="strMensaje">Mensaje a escribir</param>
        /// <param name="iNivel">el nivel del mensaje</param>
        protected static void Write(string strTipo, string strMensaje, int iNivel)
        {
            if (gbMostrarFecha)
            {
                Write(DateTime.Now.ToString() + strTipo + strMensaje, iNivel);
            }
            else
            {
                Write(strTipo + strMensaje, iNivel);
            }
        }

        /// <summary>
        /// Escribe en el fichero actual, si este
        /// está abierto.
        /// </summary>
        /// <param name="strTipo">Tipo de mensaje</param>
        /// <param name="strMensaje">Mensaje a escribir</param>
        protected static void Write(string strTipo, string strMensaje)
        {
            // Uses level iNivelError, so the message is written at every log level.
            Write(strTipo, strMensaje, iNivelError);
        }

        //===============================================================================//
        // Método de registro de los servicios
        //===============================================================================//
        public bool RegisterAllServices()
        {
            bool check = ServiceManager.registerServiceProvider(ServiceType.LogAviso, this);
            check &= ServiceManager.registerServiceProvider(ServiceType.LogError, this);
            check &= ServiceManager.registerServiceProvider(ServiceType.LogTraza, this);
            check &= ServiceManager.registerServiceProvider(ServiceType.LogInfo, this);
            check &= ServiceManager.registerServiceProvider(ServiceType.LogDebug, this);
            return check;
        }

        //===============================================================================//
        // La implementación del Interface IServiceProvider
        //===============================================================================//
        public void ProcessRequest(Request request)
        {
            // Verificación del tipo de parámetros recibidos
            if (!request.FistInputValueIsString)
            {
                request.Result = Request.RequestResult.rrFAIL;
                return;
            }

            // Aceptamos la petición.
            request.Result = Request.RequestResult.rrATTENDING;
            // Realizamos el servicio.
            switch (request.ServiceType)
            {
                case ServiceType.LogAviso:
                    Aviso((string)request.InputValues[0]);
                    break;
                case ServiceType.LogDebug:
                    Debug((string)request.InputValues[0]);
                    break;
                case ServiceType.LogError:
                    Error((string)request.InputValues[0]);
                    break;
                case ServiceType.LogInfo:
                    Info((string)request.InputValues[0]);
                    break;
                case ServiceType.LogTraza:
                    Traza((string)request.InputValues[0]);
                    break;
                default:
                    request.Result = Request.RequestResult.rrNOT_SUPPORTED;
                    break;
            }
        }
        //===============================================================================//
    }
}
