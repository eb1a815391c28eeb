/*
 * Routes each Request to the providers registered for its ServiceType, through one shared
 * instance. The static methods create the single ServiceManager on first use and forward to its
 * protected methods, so all callers share one provider table. ProcessRequest builds a Request and
 * offers it to providers in registration order until one marks it handled. Registering appends a
 * provider to its service's list, and unregistering removes it, dropping the list once it is
 * empty. As a result, hasProvider is true only while at least one provider is registered for the
 * service.
 */
using System;
using System.Collections.Generic;

namespace WELDAVIK.Services
{
    public class ServiceManager
    {
        /// <summary>
        /// Each list keeps providers in registration order, which is the order they are asked. An
        /// empty list never stays stored, so a key is present only while it has a provider.
        /// </summary>
        private Dictionary<ServiceType, List<IServiceProvider>> m_ServicesProviders;
        // singleton
        private static ServiceManager gServiceManager;

        protected ServiceManager()
        {
            m_ServicesProviders = new Dictionary<ServiceType, List<IServiceProvider>>();
        }

        /// <summary>
        /// Every static member goes through this getter, so they all read and change the same
        /// dictionary.
        /// </summary>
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

        /// <summary>
        /// Process the request between all service providers suscribed to the service
        /// </summary>
        /// <param name="request"></param>
        protected void internalProcessRequest(Request request)
        {
            // The Request constructor already sets NoProvider. If providers exist but none changes
            // Result, the caller still sees NoProvider, just as when no provider is registered.
            if (m_ServicesProviders.ContainsKey(request.ServiceType))
            {
                foreach (IServiceProvider servProv in m_ServicesProviders[request.ServiceType])
                {
                    servProv.ProcessRequest(request);
                    // Stops at the first provider that sets Handled, so later providers never see
                    // the request. If none sets it, every provider in the list gets it in turn.
                    if (request.Handled)
                        break;
                }
            }
            else
            { // if no one is requested
                request.Result = Request.RequestResult.NoProvider;
            }
        }

        /// <summary>
        /// Register one service provider
        /// </summary>
        /// <param name="service">Service id</param>
        /// <param name="servProvider">Provider</param>
        /// <returns>True if the operation finishes ok.</returns>
        protected bool internalRegisterServiceProvider(ServiceType service, IServiceProvider servProvider)
        {
            bool result = false;
            if (m_ServicesProviders.ContainsKey(service))
            {
                List<IServiceProvider> listStored = m_ServicesProviders[service];
                // Duplicates are not checked. A provider registered twice is called twice per
                // request and needs two unregister calls to be fully removed.
                listStored.Add(servProvider);
                result = true;
            }
            else
            { // if ServiceID is not included in the dictionary, create a new list for the dic
                List<IServiceProvider> listNew = new List<IServiceProvider>();
                listNew.Add(servProvider);
                m_ServicesProviders[service] = listNew;
                // Both branches return true, so registration never reports failure.
                result = true; // everything's ok
            }
            return result;
        }

        /// <summary>
        /// Unregister one service provider
        /// </summary>
        /// <param name="service">Service id</param>
        /// <param name="servProvider">Provider</param>
        /// <returns>True if the operation finishes ok.</returns>
        protected bool internalUnregisterServiceProvider(ServiceType service, IServiceProvider servProvider)
        {
            bool result = false;
            if (m_ServicesProviders.ContainsKey(service))
            {
                List<IServiceProvider> listStored = m_ServicesProviders[service];
                foreach (IServiceProvider sp in listStored)
                { // Removes the service provider asked
                    // Both operands are interface references, so this compares object identity.
                    if (sp == servProvider)
                    {
                        result = true;
                        listStored.Remove(servProvider);
                        // remove the list if the count = 0
                        if (listStored.Count == 0)
                        {
                            // Removing the key makes hasProvider return false and makes
                            // ProcessRequest set NoProvider for this service.
                            m_ServicesProviders.Remove(service);
                        }
                        // Leaving the loop right after Remove keeps the enumerator from advancing
                        // over a modified list, which would throw InvalidOperationException.
                        break;
                    }
                    else
                        result = false;
                }
            }
            else
            {
                result = false;
            }
            return result;
        }

        protected bool internalHasProvider(ServiceType service)
        {
            return m_ServicesProviders.ContainsKey(service);
        }
        // static members
        public static Request ProcessRequest(ServiceType service, params object[] inputvalues)
        {
            // The same Request object is returned, so the caller reads Answer, Result and Handled
            // as the providers left them.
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

        public static bool hasProvider(ServiceType service)
        {
            return Instance.internalHasProvider(service);
        }
    }
}
