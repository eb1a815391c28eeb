/*
 * Logs a user in through the service layer, stores the returned User as the shared current
 * instance, then sets its administrator flag from an AdminMode access check.
 */
using System;
using WELDAVIK.Services;

namespace WELDAVIK.Security
{
	public class Login
	{
		public static void login(string sUser,string sPasswd)
		{
            Request req = ServiceManager.ProcessRequest( ServiceType.UserLogin,sUser,sPasswd);
			if( req.Result==Request.RequestResult.NoErrors && req.Answer!=null) 
			{
			    // Cargar permisos
				User usr = (User)req.Answer;
				// This is set before the access check, so the user stays logged in even if that
				// check fails.
				User.Instance = usr;
                req = ServiceManager.ProcessRequest(ServiceType.UserAccess, usr.ID, "AdminMode");
                if (req.Result == Request.RequestResult.NoErrors && req.Answer!=null)
                {
                    usr.IsAdministrator = Convert.ToInt32(req.Answer) > 0;
                }
			}
		}
	}
}
