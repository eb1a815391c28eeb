/*
 * Keeps exceptions as a service provider. After RegisterAllServices, a GTKExceptionAdd request
 * appends one exception to an in-memory list and asks any GTKExceptionUpdateControl provider to
 * refresh. A GTKExceptionGetAll request answers with the list itself.
 */
using System;
using System.Collections.Generic;

using WELDAVIK.Services;
using IServiceProvider = WELDAVIK.Services.IServiceProvider;

namespace WELDAVIK.Runtime.Exceptions
{
	public class gtkExceptionDealer:IServiceProvider
	{
        /// <summary>
        /// Created on the first add, so GTKExceptionGetAll answers null until an exception has been
        /// stored.
        /// </summary>
        List<Exception> m_list;

		public gtkExceptionDealer()
		{
		}

        private void addException(Exception exception)
        {
            if (m_list == null)
            {
                m_list = new List<Exception>();
            }
            m_list.Add(exception);

            // Notificar al EventDealer que hay una nueva excepción
            if (ServiceManager.hasProvider(ServiceType.GTKExceptionUpdateControl))
            {
                ServiceManager.ProcessRequest(ServiceType.GTKExceptionUpdateControl);
            }

        }

        private List<Exception> getAllException()
        {
            // Returns the live list, so callers see later additions.
            return m_list;
        }

        #region IServiceProvider Members

        public void ProcessRequest(Request req)
        {
            // Requests of any other service type are left without a result.
            switch (req.ServiceType)
            {
                case ServiceType.GTKExceptionAdd:
                    {
                      // Exactly one input value is required; otherwise the request fails with
                      // WrongInputValues and nothing is stored.
                      if (req.InputValuesCount != 1)
                        {
                            req.Result = Request.RequestResult.WrongInputValues;
                            return;
                        }
                        else
                        {
                            addException((Exception)req.InputValues[0]);
                        }
                        req.Result = Request.RequestResult.NoErrors;
                    }
                    break;
                case ServiceType.GTKExceptionGetAll:
                    {
                        req.Answer = getAllException();
                        req.Result = Request.RequestResult.NoErrors;

                    }
                    break;
            }
        }

        public bool RegisterAllServices()
        {
            // Both service types route to this same instance and its single list.
            ServiceManager.registerServiceProvider(ServiceType.GTKExceptionGetAll, this);
            ServiceManager.registerServiceProvider(ServiceType.GTKExceptionAdd, this);
            return true;
        }

        #endregion
    }
}
