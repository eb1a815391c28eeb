/*
 * Holds one recorded event: when it happened, its message and detail text, its category and an
 * optional exception. All of these are set through the constructor and can be changed afterwards
 * through plain properties.
 */
using System;

namespace WELDAVIK.Runtime.Events
{
    public class GTKEvent
    {
        /// <summary>
        /// Categories an event can carry; GTKEventDealer maps each service type it receives onto
        /// one of these when it records a request.
        /// </summary>
        public enum GKTEventType
        {
            Error,
            Aviso,
            Info,
            StatusInfo,
            DBOutput,
            Exception
        }

        DateTime m_datetime;
        String m_sMessage;
        Exception m_ex;
        GKTEventType m_type;
        String m_sDetail;

        public DateTime Datetime
        {
            get { return m_datetime; }
            set { m_datetime = value; }
        }
        public String Message
        {
            get { return m_sMessage; }
            set { m_sMessage = value; }
        }

        public Exception Exception
        {
            get { return m_ex; }
            set { m_ex = value; }
        }

        public GKTEventType Type
        {
            get { return m_type; }
            set { m_type = value; }
        }

        public String Detail
        {
            get { return m_sDetail; }
            set { m_sDetail = value; }
        }

        /// <summary>
        /// Stores the arguments as given and checks none of them, so message, detail and exception
        /// may be null.
        /// </summary>
        public GTKEvent(DateTime fecha, String sMensaje,String sDetail,GKTEventType tipo, Exception ex)
        {
            m_datetime = fecha;
            m_sMessage = sMensaje;
            m_sDetail = sDetail;
            m_type = tipo;
            m_ex = ex;
        }


    }
}
