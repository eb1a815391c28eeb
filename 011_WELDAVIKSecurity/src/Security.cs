using System;
using WELDAVIK.Services;

namespace WELDAVIK.Security
{
    public class Security : WELDAVIK.Services.IServiceProvider
    {
        public const string csTablaUsuarios = "GTKUsers";

        public void ProcessRequest(Request req)
        {
            if (req.HasInputValues)
            {
                switch (req.ServiceType)
                {
                    case ServiceType.SEC_GETUSER:
                        if (req.FistInputValueIsString)
                        {
                            // Mis usuarios están en una tabla 
                            Request check = ServiceManager.ProcessRequest(ServiceType.DB_CHECK_TABLE, csTablaUsuarios);
                            if (check.Result == Request.RequestResult.ERROR_NOPROVIDER) {
                                throw new Exception("No existe proveedor del servicio 'DBExistsTable'");
                            }
                            if (!Convert.ToBoolean(check.Answer)) {
                                throw new Exception("No existe la tabla GTKUsers");
                            }

                            string sSQL = "SELECT * FROM GTKUsers WHERE username='" + ((object[])req.InputValues)[0].ToString().Replace("'", "''") + "'";

                            Request sql = ServiceManager.ProcessRequest(ServiceType.DB_EXECUTE_QUERY, sSQL);
                            if (sql.Answer != null)
                            {
                                System.Data.DataTable dt = (System.Data.DataTable)sql.Answer;
                                if (dt.Rows.Count == 1)
                                {
                                    req.Answer = new User(dt.Rows[0]);
                                    req.Result = Request.RequestResult.OK;
                                }
                                else
                                {
                                    req.Answer = null;
                                    req.Result = Request.RequestResult.ERROR_INPUTPARAMETERS;
                                }
                            }
                            else
                            {
                                req.Answer = sql.Answer;
                                req.Result = sql.Result;
                            }
                        }
                        else
                        {
                            req.Result = Request.RequestResult.ERROR_INPUTPARAMETERS;
                        }
                        break;
                    case ServiceType.SEC_LOGIN:
                        if (req.FistInputValueIsString && req.InputValueIsType(1, typeof(string)))
                        {
                            // Validamos el usuario
                            string sSQL = "exec dbo.security_checkLogin '" +
                                            ((object[])req.InputValues)[0].ToString().Replace("'", "''") + "','" +
                                            ((object[])req.InputValues)[1].ToString().Replace("'", "''") + "'";

                            Request ids = ServiceManager.ProcessRequest(ServiceType.DB_EXECUTE_INT, sSQL);
                            if (ids.Result == Request.RequestResult.OK)
                            {
                                int idUsr = -1;
                                try
                                {
                                    idUsr = Convert.ToInt32(ids.Answer.ToString());
                                } catch {
                                }
                                if (idUsr != -1)
                                {
                                    // Obtenemos el nombre
                                    sSQL = "SELECT nombre FROM security_users WHERE idUsuario=" + idUsr;
                                    ids = ServiceManager.ProcessRequest(ServiceType.DB_EXECUTE_INT, sSQL);
                                    if (ids.Result == Request.RequestResult.OK)
                                    {
                                        req.Answer = new User(idUsr, ids.Answer.ToString());
                                    }
                                }
                            }
                            else
                            {
                                ServiceManager.ProcessRequest( ServiceType.LOG,"Error en executeScalar");
                                // Devolvemos error
                                req.Result = Request.RequestResult.ERROR_INPUTPARAMETERS;
                                req.Answer = null;
                            }
                            req.Result = Request.RequestResult.OK;
                        }
                        else
                        {
                            req.Result = Request.RequestResult.ERROR_INPUTPARAMETERS;
                        }
                        break;
                    case ServiceType.SEC_SETUSER:
                        if (req.FistInputValueIsInt)
                        {
                            req.Result = Request.RequestResult.OK;
                        }
                        else
                        {
                            req.Result = Request.RequestResult.ERROR_INPUTPARAMETERS;
                        }
                        break;
                    case ServiceType.SEC_CHEKACCESS:
                        if (req.FistInputValueIsInt && req.InputValueIsType(1, typeof(string)))
                        {
                            string sSQL = "exec dbo.security_checkAccess " + ((object[])req.InputValues)[0] + " ,'" + ((object[])req.InputValues)[1].ToString().Replace("'", "''") + "'";
                            ServiceManager.ProcessRequest(ServiceType.LOG, "CheckPermisos:"+sSQL );
                            Request r = ServiceManager.ProcessRequest(ServiceType.DB_EXECUTE_INT, sSQL);
                            req.Answer = r.Answer;
                            req.Result = Request.RequestResult.OK;
                        }
                        else
                        {
                            req.Result = Request.RequestResult.ERROR_INPUTPARAMETERS;
                        }
                        break;
                }
            }
            else
            {
                req.Result = Request.RequestResult.ERROR_INPUTPARAMETERS;
            }
        }
        public bool RegisterAllServices()
        {
            ServiceManager.registerServiceProvider(ServiceType.SEC_LOGIN, this);
            ServiceManager.registerServiceProvider(ServiceType.SEC_SETUSER, this);
            ServiceManager.registerServiceProvider(ServiceType.SEC_CHEKACCESS, this);
            ServiceManager.registerServiceProvider(ServiceType.SEC_GETUSER, this);
                       
            return true;
        }
        
    }
}
