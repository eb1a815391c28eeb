/*
 * Serves user requests for ServiceManager. Once RegisterAllServices registers this instance for
 * UserLogin, UserSet, UserAccess and UserGet, those requests are routed to ProcessRequest. Each
 * case checks the types of its inputs and builds SQL text. It then hands that text to database
 * services (DBExistsTable, DBGetTable, DBExecuteScalar) through the same ServiceManager and writes
 * Answer and Result back into the incoming Request. Missing or wrongly typed inputs end as
 * WrongInputValues.
 */
using System;
using WELDAVIK.Services;

namespace WELDAVIK.Security
{
    public class Security : WELDAVIK.Services.IServiceProvider
    {
        /// <summary>
        /// Table whose existence is checked before a UserGet lookup.
        /// </summary>
        public const string csTablaUsuarios = "GTKUsers";

        public void ProcessRequest(Request req)
        {
            // Any request without inputs is rejected. Service types not handled in the switch
            // leave Result unchanged.
            if (req.HasInputValues)
            {
                switch (req.ServiceType)
                {
                    case ServiceType.UserGet:
                        if (req.FistInputValueIsString)
                        {
                            // Mis usuarios están en una tabla 
                            Request check = ServiceManager.ProcessRequest(ServiceType.DBExistsTable, csTablaUsuarios);
                            // These two failures are thrown to the caller instead of being
                            // returned as result codes.
                            if (check.Result == Request.RequestResult.NoProvider) {
                                throw new Exception("No existe proveedor del servicio 'DBExistsTable'");
                            }
                            if (!Convert.ToBoolean(check.Answer)) {
                                throw new Exception("No existe la tabla GTKUsers");
                            }

                            // Single quotes are doubled so the name stays inside the SQL literal,
                            // so O'Neil becomes O''Neil.
                            string sSQL = "SELECT * FROM GTKUsers WHERE username='" + req.InputValues[0].ToString().Replace("'", "''") + "'";

                            Request sql = ServiceManager.ProcessRequest(ServiceType.DBGetTable, sSQL);
                            if (sql.Answer != null)
                            {
                                System.Data.DataTable dt = (System.Data.DataTable)sql.Answer;
                                // Exactly one matching row is required. Zero rows and several rows
                                // both give WrongInputValues.
                                if (dt.Rows.Count == 1)
                                {
                                    req.Answer = new User(dt.Rows[0]);
                                    req.Result = Request.RequestResult.NoErrors;
                                }
                                else
                                {
                                    req.Answer = null;
                                    req.Result = Request.RequestResult.WrongInputValues;
                                }
                            }
                            else
                            {
                                // With no table returned, the database service's own result is
                                // passed through.
                                req.Answer = sql.Answer;
                                req.Result = sql.Result;
                            }
                        }
                        else
                        {
                            req.Result = Request.RequestResult.WrongInputValues;
                        }
                        break;
                    case ServiceType.UserLogin:
                        if (req.FistInputValueIsString && req.InputValueIsType(1, typeof(string)))
                        {
                            // Validamos el usuario
                            string sSQL = "exec dbo.security_checkLogin '" +
                                            req.InputValues[0].ToString().Replace("'", "''") + "','" +
                                            req.InputValues[1].ToString().Replace("'", "''") + "'";

                            // The stored procedure is expected to return the user id as a scalar.
                            Request ids = ServiceManager.ProcessRequest(ServiceType.DBExecuteScalar, sSQL);
                            if (ids.Result == Request.RequestResult.NoErrors)
                            {
                                // -1 stays as the marker for a rejected login. A null answer (via
                                // ToString) or a non-numeric one throws, and the empty catch
                                // leaves -1 in place.
                                int idUsr = -1;
                                try
                                {
                                    idUsr = Convert.ToInt32(ids.Answer.ToString());
                                } catch {
                                }
                                // Even when the login is rejected, Result below is NoErrors and
                                // Answer is left as it was. Callers must therefore test Answer for
                                // null, as Login.login does.
                                if (idUsr != -1)
                                {
                                    // Obtenemos el nombre
                                    sSQL = "SELECT nombre FROM security_users WHERE idUsuario=" + idUsr;
                                    // idUsr is an int, so it is joined into the query without
                                    // quoting.
                                    ids = ServiceManager.ProcessRequest(ServiceType.DBExecuteScalar, sSQL);
                                    if (ids.Result == Request.RequestResult.NoErrors)
                                    {
                                        // Username stays empty here. Building the User also makes
                                        // it User.Instance.
                                        req.Answer = new User(idUsr, ids.Answer.ToString());
                                    }
                                }
                                req.Result = Request.RequestResult.NoErrors;
                            }
                            else
                            {
                                // Logged through the LogInfo service before the error is returned.
                                ServiceManager.ProcessRequest( ServiceType.LogInfo,"Error en executeScalar");
                                // Devolvemos error
                                req.Result = Request.RequestResult.WrongInputValues;
                                req.Answer = null;
                            }
                        }
                        else
                        {
                            req.Result = Request.RequestResult.WrongInputValues;
                        }
                        break;
                    case ServiceType.UserSet:
                        // UserSet only checks that its first input is an int and reports NoErrors.
                        if (req.FistInputValueIsInt)
                        {
                            req.Result = Request.RequestResult.NoErrors;
                        }
                        else
                        {
                            req.Result = Request.RequestResult.WrongInputValues;
                        }
                        break;
                    case ServiceType.UserAccess:
                        if (req.FistInputValueIsInt && req.InputValueIsType(1, typeof(string)))
                        {
                            // The int id is written unquoted and the role is quoted: id 7 with
                            // "AdminMode" gives exec dbo.security_checkAccess 7 ,'AdminMode'.
                            string sSQL = "exec dbo.security_checkAccess " + req.InputValues[0] + " ,'" + req.InputValues[1].ToString().Replace("'", "''") + "'";
                            ServiceManager.ProcessRequest(ServiceType.LogInfo, "CheckPermisos:"+sSQL );
                            Request r = ServiceManager.ProcessRequest(ServiceType.DBExecuteScalar, sSQL);
                            // Result is NoErrors whatever the database call returned. Callers read
                            // a positive Answer as granted and a null one as denied.
                            req.Answer = r.Answer;
                            req.Result = Request.RequestResult.NoErrors;
                        }
                        else
                        {
                            req.Result = Request.RequestResult.WrongInputValues;
                        }
                        break;
                }
            }
            else
            {
                req.Result = Request.RequestResult.WrongInputValues;
            }
        }
        /// <summary>
        /// Must run before ServiceManager can route these four types here. It always returns true.
        /// </summary>
        public bool RegisterAllServices()
        {
            ServiceManager.registerServiceProvider(ServiceType.UserLogin, this);
            ServiceManager.registerServiceProvider(ServiceType.UserSet, this);
            ServiceManager.registerServiceProvider(ServiceType.UserAccess, this);
            ServiceManager.registerServiceProvider(ServiceType.UserGet, this);
                       
            return true;
        }
        
    }
}
