/*
 * Provides LoggerAgent, whose Trace method accepts a message and returns without acting on it.
 */
namespace WELDAVIK.Runtime.Log
{
  public class LoggerAgent
  {
    public void Trace(string message)
    {
    
    }

    
  }
}
