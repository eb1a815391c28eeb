using System;

namespace ObdeRix.Base
{
    /// <summary>
    /// Resultado del cálculo de una sección, que muestra el panel de la sección.
    /// </summary>
    [Serializable]
    public abstract class MessageResult
    {
    }

    /// <summary>
    /// Resultado de cálculo que es sólo un texto (cálculo del cimiento del firme).
    /// </summary>
    [Serializable]
    public class MessageResultSimple : MessageResult
    {
        private string m_sMessage;

        public MessageResultSimple(string message)
        {
            m_sMessage = message;
        }

        public string Message
        {
            get { return m_sMessage; }
        }
    }
}
