/*
 * Contract for a provider that handles routed requests and registers services.
 */
using System;

namespace WELDAVIK.Services
{
    public interface IServiceProvider
    {
        void ProcessRequest(Request req);
        bool RegisterAllServices();
    }
}
