/*
 * Declares a logger agent with a Trace method that takes a message string.
 */
using System;

namespace WELDAVIK.Runtime.Log
{
    public class LoggerAgent
    {
        public LoggerAgent()
        {
        }

        public void Trace(String message)
        {
             
        }
    }
}
