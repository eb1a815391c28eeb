using System;

namespace WELDAVIK.Runtime.StateManagement
{
    /// <summary>
    /// Class to represent an exception in application state transitions.
    /// </summary>
    public class StateException : Exception {
        /// <summary>
        /// Constructor for base class functionality and initialization.
        /// </summary>
        /// <param name="message">Exception message.</param>
        public StateException(string message) : base (message) {

        }

        /// <summary>
        /// Constructor for base class functionality, and 
        /// initialization with inner exception.
        /// </summary>
        /// <param name="message">Exception message.</param>
        /// <param name="innerexception">Inner exception.</param>
        public StateException(string message, Exception innerexception) : base(message, innerexception) {

        }

    }
}
