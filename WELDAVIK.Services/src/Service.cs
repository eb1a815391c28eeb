/*
 * Holds a ServiceType together with an integer and a string, in public fields set by the
 * constructor.
 */
namespace WELDAVIK.Services
{
    public class Service
    {
        public int m_iTipo;
        public ServiceType m_eService;
        public string m_sCampo;

        public Service(ServiceType service, int tipo, string campo)
        {
            m_iTipo = tipo;
            m_sCampo = campo;
            m_eService = service;
        }
    }
}
