/*
 * Defines the two calls a provider exposes so that ServiceManager can hand it Request objects.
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
