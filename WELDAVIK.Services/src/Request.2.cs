using System;

namespace WELDAVIK.Services
{
    public class Request
    {
        #region Variables propias de la clase. Valores privados

        private ServiceType m_service;
        private object m_oAnswer;
        private object[] m_listInputValues;
        private RequestResult m_result;
        
        // Enumeracion de posible codigos de error para los resultados de los pedidos.
        public enum RequestResult { 
            /// <summary>
            /// Providers must set this themselves; a new request starts as NoProvider, so a handler
            /// that never sets Result looks unhandled.
            /// </summary>
            NoErrors /* No llegan errores y en principio es la condicion necesaria para actuar sobre los resultados.
                        No indica correctitud semantica de los datos entregados */,
            NoProvider /* El servicio solicitado no tiene un proveedor que procese el pedido */,
            WrongInputValues /* Los valores entregados para el pedido son erroneos */ 
        };
        #endregion

        #region Constructor

        public Request(ServiceType service, params object[] inputvalues)
        {
            m_service = service;
            // Starts as NoProvider so an unrouted request reports that no one processed it.
            m_result = RequestResult.NoProvider;
            // Passing a single null argument through params leaves this null, which is why the
            // count and type checks test for null.
            m_listInputValues = inputvalues;
            m_oAnswer = null;
        }

        #endregion

        #region Propiedades de la clase

        public object Answer
        {
            get { return m_oAnswer; }
            set { m_oAnswer = value; }
        }

        public ServiceType ServiceType
        {
            get { return m_service; }
        }

        public RequestResult Result
        {
            get { return m_result; }
            set { m_result = value; }
        }

        public object[] InputValues
        {
            get
            {
                return m_listInputValues;
            }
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
            get {
                if (!HasInputValues) return false;
                // Exact type match, so a null first value throws here instead of returning false.
                return m_listInputValues[0].GetType() == typeof( System.String);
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

        #endregion

        #region Métodos de la clase

        public bool InputValueIsType(int iPosition, Type type)
        {
            // Unlike the properties above, this throws when the input array is null or the value
            // at that position is null, and a negative position fails the index.
            return (m_listInputValues.Length > iPosition && m_listInputValues[iPosition].GetType() == type);
        }
        #endregion
    }
}
