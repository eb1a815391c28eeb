using System;

namespace WELDAVIK.Services
{
    /// <summary>
    /// Carries one call through the broker: the service, the input values, and the answer and
    /// status that a provider fills in.
    /// </summary>
    public class Request
    {
        public enum RequestResult
        {
            NoErrors // ok, it seems
            , NoProvider // provider not found for the service
            , WrongInputValues // The provider has found some invalid values in the input value or a value is missing
        }
        private ServiceType m_service; // service to execute
        private object m_oAnswer; // Answer, asigned by the service provider
        private object[] m_listInputValues; // Input values for the service
        private RequestResult m_result; // result from the service provider
        private bool m_bHandled; // this value must be true if a provider has been able to return with a request.answer eg.
        
        public bool Handled
        {
            get { return m_bHandled; }
            set { m_bHandled = value; }
        }

        public Request(ServiceType service, params object[] inputvalues)
        {
            m_service = service;
            // Starts as NoProvider, so if providers exist but none sets Result, the caller still
            // sees NoProvider.
            m_result = RequestResult.NoProvider;
            // The array is kept as passed. With no extra arguments params gives an empty array,
            // but an explicit null stays null, hence the null checks below.
            m_listInputValues = inputvalues;
            m_oAnswer = null;
        }

        /// <summary>
        /// Object with the asked value
        /// </summary>
        public object Answer
        {
            get { return m_oAnswer; }
            set { m_oAnswer = value; }
        }
        /// <summary>
        /// Service to execute
        /// </summary>
        public ServiceType ServiceType
        {
            get { return m_service; }
        }
        /// <summary>
        /// Service result
        /// </summary>
        public RequestResult Result
        {
            get { return m_result; }
            set { m_result = value; }
        }

        public object[] InputValues
        {
            get { return m_listInputValues; }
        }

        public bool HasInputValues
        {
            get
            {
                if (m_listInputValues == null) return false;
                return m_listInputValues.Length > 0;
            }
        }

        public int InputValuesCount
        {
            get
            {
                if (m_listInputValues == null) return 0;
                return m_listInputValues.Length;
            }
        }

        public bool FistInputValueIsString
        {
            get
            {
                if (!HasInputValues) return false;
                // Expects a non-null first value, because GetType is called on it.
                return m_listInputValues[0].GetType() == typeof(System.String);
            }
        }

        public bool FistInputValueIsInt
        {
            get
            {
                if (!HasInputValues) return false;
                return m_listInputValues[0].GetType() == typeof(System.Int32);
            }
        }
        public bool InputValueIsType(int iPosition, Type type)
        {
            // Exact type match only, so a value of a derived type gives false.
            return m_listInputValues.Length > iPosition && m_listInputValues[iPosition].GetType() == type;
        }
    }
}
