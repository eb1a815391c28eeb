/*
 * Routes each Request to the provider registered for its ServiceType. A single lazily created
 * instance holds a dictionary that maps each type to one provider. Callers use only the static
 * methods, which register or unregister a provider, or build a Request, pass it to the bound
 * provider and return it.
 */
using System;
using System.Collections.Generic;

namespace WELDAVIK.Services
{
	
	public class ServiceManager
	{
		#region Variables propias de la clase. Valores privados

        /// <summary>
        /// The key is the service type. A null value can be stored, and requests for that type are
        /// then ignored.
        /// </summary>
        private Dictionary<ServiceType, IServiceProvider> m_ServicesProviders;
        private static ServiceManager gServiceManager;

        #endregion

        #region Constructor

        protected ServiceManager()
        {
            m_ServicesProviders = new Dictionary<ServiceType, IServiceProvider>();
        }

        #endregion

        #region Propiedades de la clase

        // Devuelve la instancia unica y la crea si todavia no existe.
        protected static ServiceManager Instance
        {
            get
            {
                if (gServiceManager == null) 
                {
                    gServiceManager = new ServiceManager();
                }
                
                return gServiceManager;
            }
        }

        protected void internalProcessRequest(Request request)
        {
            // With no provider bound, the request is left untouched, so its Result stays
            // NoProvider as set by the Request constructor.
            if (m_ServicesProviders.ContainsKey(request.ServiceType))
            {
                IServiceProvider i = m_ServicesProviders[request.ServiceType];
                
                if (i != null)
                {
                    i.ProcessRequest(request);
                }
            }
        }

        protected bool internalRegisterServiceProvider(ServiceType service, IServiceProvider servProvider)
        {
            bool bOk = false;
            // The first registration wins: a second provider for the same type is refused with
            // false, and the existing one stays in place.
            if (!m_ServicesProviders.ContainsKey(service))
            {
                m_ServicesProviders[service] = servProvider;
                bOk = true;
            }
            else 
            {
                bOk = false;
            }
            return bOk;
        }

        protected bool internalUnregisterServiceProvider(ServiceType service, IServiceProvider servProvider)
        {
            bool bOk = false;

            if (m_ServicesProviders.ContainsKey(service))
            {
                // Interface operands compare by reference, so only the exact registered instance
                // can remove the binding; any other instance gets false and nothing changes.
                if (m_ServicesProviders[service] == servProvider)
                {
                    bOk = true;
                    m_ServicesProviders.Remove(service);
                }
                else
                {
                    bOk = false;
                }
            }
            else
            {
                bOk = false;
            }

            return bOk;
        }

        #endregion

        #region Métodos de la clase

        /// <summary>
        /// Returns the Request whether or not a provider handled it, so check Result before using
        /// Answer.
        /// </summary>
        public static Request ProcessRequest(ServiceType service, params object[] inputvalues)
        {
            Request request = new Request(service, inputvalues);

            Instance.internalProcessRequest(request);

            return request;
        }

        public static bool registerServiceProvider(ServiceType service, IServiceProvider servProvider)
        {
            return Instance.internalRegisterServiceProvider(service, servProvider);
        }

        public static bool unRegisterServiceProvider(ServiceType service, IServiceProvider servProvider)
        {
            return Instance.internalUnregisterServiceProvider(service, servProvider);
        }

        #endregion
	}
}
