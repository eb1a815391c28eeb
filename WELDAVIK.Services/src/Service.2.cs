/*
 * Plain data holder that pairs a ServiceType with an integer and a string, all set once by the
 * constructor and exposed as public fields.
 */
namespace WELDAVIK.Services
{
	public class Service
	{        
        #region Variables publicas de la

        public int m_iTipo;
        public ServiceType m_eService;
        public string m_sCampo;

        #endregion

        #region Constructor
                
        public Service(ServiceType service, int tipo, string campo)
        {
            m_iTipo = tipo;
            m_sCampo = campo;
            m_eService = service;
        }

        #endregion
    }
}
