/*
 * Provides a process-wide Logger whose only state is an On switch. It is loaded once from the
 * configuration section named Logger, or created with the switch off when that section is absent.
 */
using System;
using System.Configuration;
using System.Xml.Serialization;

namespace WELDAVIK.Runtime.Log
{
  /// <summary>
  /// Just something to return as a configuration section
  /// from ConfigurationManager.GetSection()
  /// </summary>
  [XmlRoot("Logger")]
  [Serializable()]
  public class Logger
  {
    /// <summary>
    /// The single instance of the Logger :)
    /// </summary>
    private static Logger s_logger;


    bool m_bLoggerOn = false;

    /// <summary>
    /// Gets the singleton instance of the Logger.
    /// </summary>
    /// <remarks>
    /// Reads from machine.config/web.config the first time it is requested.
    /// </remarks>
    public static Logger Instance
    {
      // Double-checked locking: the outer test skips the lock once the instance exists, and the
      // inner test stops a thread that waited on the lock from replacing the instance the first
      // thread created.
      get
      {
        if (s_logger == null)
        {
          lock (typeof(Logger))
          {
            // we lock here to help if two threads call
            // it at once.
            if (s_logger == null)
            {
              // Whatever the section handler returns is cast to Logger; a missing section yields
              // null, which falls through to the default object.
              s_logger = (Logger)ConfigurationManager.GetSection("Logger");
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
}
