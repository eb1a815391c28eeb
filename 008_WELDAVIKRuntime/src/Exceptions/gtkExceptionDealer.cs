using System;
using System.Collections.Generic;

using WELDAVIK.Services;

namespace WELDAVIK.Runtime.Exceptions
{
	public class gtkExceptionDealer:IServiceProvider
	{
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
            if (ServiceManager.hasProvider(ServiceType.sel_new_exception))
            {
                ServiceManager.ProcessRequest(ServiceType.sel_new_exception);
            }

        }

        private List<Exception> getAllException()
        {
            return m_list;
        }

        #region IServiceProvider Members

        public void ProcessRequest(Request req)
        {
            switch (req.ServiceType)
            {
                case ServiceType.AddException:
                    {
                      if (req.InputValuesCount != 1)
                        {
                            req.Result = Request.RequestResult.MandatoryParameterError;
                            return;
                        }
                        else
                        {
                            addException((Exception)req.InputValues[0]);
                        }
                        req.Result = Request.RequestResult.ProcessedCorrectly;
                    }
                    break;
                case ServiceType.GetAllExceptions:
                    {
                        req.Answer = getAllException();
                        req.Result = Request.RequestResult.ProcessedCorrectly;

                    }
                    break;
            }
        }

        public bool RegisterAllServices()
        {
            ServiceManager.registerServiceProvider(ServiceType.GetAllExceptions, this);
            ServiceManager.registerServiceProvider(ServiceType.AddException, this);
            return true;
        }

        #endregion
    }
}
