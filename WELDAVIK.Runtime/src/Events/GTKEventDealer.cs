/*
 * Receives message, log, database-log and database-output requests from ServiceManager and turns
 * each one into a GTKEvent kept in an in-memory list. Once the Register methods have run, each
 * routed request goes through ProcessRequest. It pulls the text out of the request, classifies it,
 * appends the event and raises EventReceived, then marks the request handled according to the
 * public display flags. The flags are read at request time, so changing them affects only later
 * requests. The constructor publishes the newest object through the static Instance, which
 * shouldShowForm consults.
 */
using System;
using System.Collections.Generic;
using WELDAVIK.Services;
using IServiceProvider = WELDAVIK.Services.IServiceProvider;
using System.Runtime.CompilerServices;

namespace WELDAVIK.Runtime.Events
{
    public class GTKEventDealer : IServiceProvider
    {
        /// <summary>
        /// Command-line arguments that make shouldShowForm return true; they are compared exactly,
        /// including case.
        /// </summary>
        private const string csEnableConfigGTKEventDealerToken1 = "cfgshow";
        private const string csEnableConfigGTKEventDealerToken2 = "devconsole";

        /// <summary>
        /// Indica si se mostrarán los avisos producidos en el log.
        /// </summary>
        public bool m_bAvisosLogger;

        /// <summary>
        /// Indica si se mostrarán los avisos de base de datos.
        /// </summary>
        public bool m_bAvisosDBLogger;
        
        /// <summary>
        /// Indica si se mostrarán los avisos producidos en mensajes.
        /// </summary>
        public bool m_bAvisosMessages;

        /// <summary>
        /// Indica si se mostrarán los errores producidos en el log.
        /// </summary>
        public bool m_bErrorLogger = true;

        /// <summary>
        /// Indica si se mostrarán los errores de base de datos.
        /// </summary>
        public bool m_bErrorDBLogger;

        /// <summary>
        /// Indica si se mostrarán los errores producidos en mensajes.
        /// </summary>
        public bool m_bErrorMessages = true;

        /// <summary>
        /// Indica si se mostrarán la información producida en el log.
        /// </summary>
        public bool m_bInfoLogger = true;

        /// <summary>
        /// Indica si se mostrarán la información de base de datos.
        /// </summary>
        public bool m_bInfoDBLogger;

        /// <summary>
        /// Indica si se mostrarán la información de salida de base de datos.
        /// </summary>
        public bool m_bDBOutput = true;
        /// <summary>
        /// Indica si se mostrará la información producida en mensajes.
        /// </summary>
        public bool m_bInfoMessages;

        /// <summary>
        /// Indica si se mostrará la información de estado.
        /// </summary>
        public bool m_bStatusInfo = true;

        /// <summary>
        /// Indica si se mostrará la información de excepciones.
        /// </summary>
        public bool m_bException = true;

        /// <summary>
        /// Every constructor call sets this, so it points at the most recently created dealer; it
        /// stays null until one exists.
        /// </summary>
        public static GTKEventDealer Instance = null;

        /// <summary>
        /// Created lazily by addEvent on the first event; it stays null until then unless assigned
        /// through EventList.
        /// </summary>
        List<GTKEvent> m_eventList = null;

        public GTKEventDealer()
        {
            Instance = this;

        }

        public List<GTKEvent> EventList
        {
            get
            {
                return m_eventList;
            }
            set
            {
                m_eventList = value;
            }
        }
        /// <summary>
        /// Appends the event, then raises EventReceived with null event arguments, so handlers must
        /// read EventList to find what arrived; the newest event is the last element.
        /// </summary>
        private void addEvent(GTKEvent evt)
        {
            if (m_eventList == null)
            {
                m_eventList = new List<GTKEvent>();
            }
            m_eventList.Add(evt);

            if (EventReceived != null)
            {
                EventReceived(this, null);
            }
        }

        /// <summary>
        /// Returns true only when a dealer has been constructed and some command-line argument
        /// equals either token exactly. GetCommandLineArgs also returns the program name as its
        /// first element, and that element is compared too.
        /// </summary>
        public static bool shouldShowForm()
        {
            if (GTKEventDealer.Instance != null)
            {
                String[] asArgs = Environment.GetCommandLineArgs();
                foreach (String s in asArgs)
                {
                    if (csEnableConfigGTKEventDealerToken1 == s ||
                        csEnableConfigGTKEventDealerToken2 == s)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public event EventHandler EventReceived;

        /// <summary>
        /// Takes message, caption and detail from the request's input values by position. Index 0
        /// must be a string, or the request is marked WrongInputValues and all three outputs are
        /// null. Indexes 1 and 2 are used only when present, non-null and exactly of type String;
        /// otherwise their output is null. For example, inputs {"Disk full", 42} give message "Disk
        /// full", a null caption because 42 is not a string, and a null detail because there is no
        /// third value.
        /// </summary>
        public static void processMessage(Request request,out String m_sMessage,out String m_sCaption,out String m_sDetails)
        {
            if (request.FistInputValueIsString == false)
            {
                request.Result = Request.RequestResult.WrongInputValues;

                m_sCaption = null;
                m_sMessage = null;
                m_sDetails = null;
                return;
            }

            m_sMessage = (String)request.InputValues[0];
            if (request.InputValues.Length > 1 && request.InputValues[1] != null &&
                request.InputValues[1].GetType() == typeof(String))
            {
                m_sCaption = (String)request.InputValues[1];
            }
            else
            {
                m_sCaption = null;
            }

            if (request.InputValues.Length > 2 && request.InputValues[2] != null &&
                request.InputValues[2].GetType() == typeof(String))
            {
                m_sDetails = (String)request.InputValues[2];
            }
            else
            {
                m_sDetails = null;
            }
            request.Result = Request.RequestResult.NoErrors;

        }

        /// <summary>
        /// Returns true exactly when the display flag for this service type is false. With the
        /// defaults, MessageError gives false because m_bErrorMessages starts true, while
        /// MessageWarning gives true because m_bAvisosMessages starts false. StatusInfo shares
        /// m_bInfoMessages with MessageInfo, and m_bStatusInfo governs StatusState. Any type not
        /// listed throws.
        /// </summary>
        private bool isHandledEvent(ServiceType service)
        {
            switch (service)
            {
                case ServiceType.MessageError:
                    return m_bErrorMessages == false;

                case ServiceType.MessageWarning:
                    return m_bAvisosMessages == false;
            
                case ServiceType.MessageInfo:
                case ServiceType.StatusInfo:
                    return m_bInfoMessages == false;

                case ServiceType.DatabaseOutput:
                    return m_bDBOutput == false;

                case ServiceType.DBLogInfo:
                case ServiceType.DBLogTrace:
                    return m_bInfoDBLogger == false;

                case ServiceType.DBLogError:
                    return m_bErrorDBLogger == false;

                case ServiceType.DBLogWarning:
                    return m_bAvisosDBLogger == false;

                case ServiceType.DBLogException:
                    return m_bException == false;

                case ServiceType.LogDebug:
                    return m_bInfoLogger == false;

                case ServiceType.LogInfo:
                    return m_bInfoLogger == false;

                case ServiceType.LogTrace:
                    return m_bInfoLogger == false;

                case ServiceType.LogError:
                    return m_bErrorLogger == false;

                case ServiceType.LogWarning:
                    return m_bAvisosLogger == false;

                case ServiceType.StatusState:
                    return m_bStatusInfo == false;

                default:
                    throw new Exception("No se contempla el tipo de servicio " + service.ToString());

            }
        }
        /// <summary>
        /// Maps a service type onto an event category: DatabaseOutput is recorded as Error, and
        /// debug and trace levels as Info. The GKTEventType values StatusInfo and DBOutput are
        /// never returned here, and types not listed throw.
        /// </summary>
        private GTKEvent.GKTEventType getEventType(ServiceType service)
        {
            switch (service)
            {
                case ServiceType.MessageError:
                case ServiceType.LogError:
                case ServiceType.DatabaseOutput:
                case ServiceType.DBLogError:
                    return GTKEvent.GKTEventType.Error;
                case ServiceType.StatusInfo:
                case ServiceType.LogInfo:
                case ServiceType.MessageInfo:
                case ServiceType.LogDebug:
                case ServiceType.LogTrace:
                case ServiceType.DBLogInfo:
                case ServiceType.DBLogTrace:
                    return GTKEvent.GKTEventType.Info;

                case ServiceType.DBLogException:
                    return GTKEvent.GKTEventType.Exception;

                case ServiceType.LogWarning:
                case ServiceType.MessageWarning:
                case ServiceType.DBLogWarning:
                    return GTKEvent.GKTEventType.Aviso;

                default:
                    throw new Exception("No se contempla el tipo de servicio " + service.ToString());

            }
        }
        #region IServiceProvider Members

        /// <summary>
        /// The order matters: the event is recorded and EventReceived raised before Handled is
        /// decided, so listeners see every routed request whatever the flags say.
        /// </summary>
        public void ProcessRequest(Request req)
        {
            GTKEvent newEvent = null;
            String sMessage;
            String sDetail;
            String sCaption;

            // When the first input is not a string, this sets Result to WrongInputValues and
            // leaves the texts null, and an event with a null message is still recorded below;
            // otherwise Result becomes NoErrors.
            processMessage(req, out sMessage, out sCaption, out sDetail);

            // The timestamp is local time at recording, and the exception field of events created
            // here is always null.
            newEvent = new GTKEvent(System.DateTime.Now,
                                    sMessage,
                                    sDetail,
                                    getEventType(req.ServiceType),
                                    null);


            addEvent(newEvent);
            req.Handled=isHandledEvent(req.ServiceType);
           
        }

        public bool RegisterDatabaseOutput()
        {
            return ServiceManager.registerServiceProvider(ServiceType.DatabaseOutput, this);
        }

        /// <summary>
        /// Returns true whatever the outcome of each of the five registrations.
        /// </summary>
        public bool RegisterDBLoggerServices()
        {
            ServiceManager.registerServiceProvider(ServiceType.DBLogError, this);
            ServiceManager.registerServiceProvider(ServiceType.DBLogTrace, this);
            ServiceManager.registerServiceProvider(ServiceType.DBLogInfo, this);
            ServiceManager.registerServiceProvider(ServiceType.DBLogException, this);
            ServiceManager.registerServiceProvider(ServiceType.DBLogWarning, this);
            return true;
        }

        /// <summary>
        /// Attempts all five registrations and returns true only if every one succeeded, because
        /// &amp;= does not short-circuit.
        /// </summary>
        public bool RegisterLogServices()
        {
            bool res = ServiceManager.registerServiceProvider(ServiceType.LogWarning, this);
            res &= ServiceManager.registerServiceProvider(ServiceType.LogError, this);
            res &= ServiceManager.registerServiceProvider(ServiceType.LogTrace, this);
            res &= ServiceManager.registerServiceProvider(ServiceType.LogInfo, this);
            res &= ServiceManager.registerServiceProvider(ServiceType.LogDebug, this);
            return res; ;
        }

        /// <summary>
        /// Uses the non-short-circuit &amp; so all four registrations are attempted even after one
        /// fails.
        /// </summary>
        public bool RegisterMessagesServices()
        {
            return ServiceManager.registerServiceProvider(ServiceType.MessageError, this) &
            ServiceManager.registerServiceProvider(ServiceType.MessageWarning, this) &
            ServiceManager.registerServiceProvider(ServiceType.MessageInfo, this) &
            ServiceManager.registerServiceProvider(ServiceType.StatusInfo, this);
       }
        /// <summary>
        /// Uses &amp;&amp;, so once a group fails the later groups are not registered; the DB
        /// logger group always reports success.
        /// </summary>
        public bool RegisterAllServices()
        {
            return RegisterMessagesServices() &&
                   RegisterDatabaseOutput() &&
                   RegisterLogServices() &&
                   RegisterDBLoggerServices();
        }

        #endregion
    }
}
