using System;
using WELDAVIK.Services;

namespace WELDAVIK.Security
{
	public class Login
	{
		public static void login(string sUser,string sPasswd)
		{
            Request req = ServiceManager.ProcessRequest( ServiceType.SEC_LOGIN,sUser,sPasswd);
			if( req.Result==Request.RequestResult.OK && req.Answer!=null) 
			{
			    // Cargar permisos
				User usr = (User)req.Answer;
                req = ServiceManager.ProcessRequest(ServiceType.SEC_CHEKACCESS, usr.ID, "AdminMode");
                if (req.Result == Request.RequestResult.OK && req.Answer!=null)
                {
                    usr.IsAdministrator = Convert.ToInt32(req.Answer) > 0;
                }
			}
		}
	}
}
