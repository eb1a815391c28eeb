/*
 * Holds a process-wide logger settings object with one on/off flag, plus two enums for log levels
 * and message types. Instance loads the object from the "Logger" configuration section on first
 * access. If that lookup returns null, it falls back to a default instance whose On is false.
 */
using System;
using System.Xml.Serialization;

namespace WELDAVIK.Runtime.Log
{
    [XmlRoot("Logger")]
    [Serializable()]
    public class Logger
    {
        private static Logger s_logger;
        private bool m_bLoggerOn;
       
        public Logger()
        {}

        public static Logger Instance
        {
            get
            {
                if (s_logger == null)
                {
                    lock (typeof(Logger))
                    {
                        // Checked again inside the lock so that only one thread performs the
                        // configuration lookup; later reads return the cached object.
                        if (s_logger == null)
                        {
                            s_logger = (Logger)System.Configuration.ConfigurationManager.GetSection("Logger");

                            if (s_logger == null)
                            {
                                s_logger = new Logger();
                            }
                        }
                    }
                }

                return s_logger;
            }
        }

        public bool On
        {
            get { return m_bLoggerOn; }
            set { m_bLoggerOn = value; }
        }

    }

    public enum Level
    {
        Error = 0,
        Trace,
        Info,
        Full
    };
    public enum Type
    {
        Debug = 0,
        Trace,
        Info,
        Warning,
        Error
    };
}
