using System;

namespace WELDAVIK.Windows.Controls.Base
{
    /// <summary>
    /// Base class for views held by UCManager. The manager calls the virtual hooks here on startup,
    /// switching and shutdown.
    /// </summary>
    public class UControlBase : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Asks whoever listens to SelectUCBase to switch to the view with Key, passing Params
        /// along. A handler sets Cancel to refuse.
        /// </summary>
        public class SelectUCBaseEventArgs : EventArgs
        {
            private bool m_bCancel;

            private object[] m_params;

            private string m_sKey;

            public bool Cancel
            {
                get
                {
                    return m_bCancel;
                }
                set
                {
                    m_bCancel = value;
                }
            }

            public object[] Params
            {
                get
                {
                    return m_params;
                }
            }

            public string Key
            {
                get
                {
                    return m_sKey;
                }
            }


            /// <summary>
            /// Called with no extra arguments, list is an empty array. It is null only when null is
            /// passed explicitly.
            /// </summary>
            public SelectUCBaseEventArgs(string key, params object[] list)
            {
                m_sKey = key;
                m_bCancel = false;
                m_params = list;
            }
        }

        public delegate void SelectUCBaseDelegate(object sender, SelectUCBaseEventArgs e);

        public event SelectUCBaseDelegate SelectUCBase;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Set by the view itself and cleared by the base AfterHide each time the view is left.
        /// </summary>
        private bool m_bDBChanges;

        public bool DBChanges
        {
            get
            {
                return m_bDBChanges;
            }
            set
            {
                m_bDBChanges = value;
            }
        }

        public UControlBase()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        /// <summary>
        /// Metodo para advertir the que se va a salir de este control. Este metodo
        /// es llamado en el caso de producirse el evento de cierre de la aplicaion para
        /// "advertir" a los control que se va a producir un cierre de la aplicacion.
        /// 
        /// </summary>
        public virtual bool Closing()
        {
            // True allows the application to close. The manager combines every view's answer with
            // AND.
            return true;
        }

        /// <summary>
        /// Metodo llamado en el caso de producirse el cierre de la aplicacion. Este
        /// metodo es llamado despues que se ha producido el evento CloseApplication
        /// 
        /// </summary>
        public virtual void Closed()
        {
        }


        /// <summary>
        /// metodo llamado cuando se activa el control y justamente antes del evento Show
        /// </summary>
        public virtual void BeforeShow() { }

        /// <summary>
        /// metdo llamado cuando se activa el control y justo despues del evento
        /// Show
        /// </summary>
        public virtual void AfterShow() { }

        /// <summary>
        /// Este metodo se llama, cuando se sale de un control justamente antes de
        /// del evento Hide.
        /// </summary>
        /// <returns>
        /// Retorna false si no se cancela el evento y true si se cancela
        /// puesto que retonar true quiere decir que se cancela.
        /// </returns>
        public virtual bool BeforeHide()
        {
            // Note the opposite sense from Closing: false lets the view be left and true keeps it
            // selected.
            return false;
        }

        /// <summary>
        /// metodo llamado al salir de un control justo despues del evento Hide.
        /// </summary>
        public virtual void AfterHide()
        {
            // Overrides that skip base.AfterHide leave DBChanges set after the view is left.
            m_bDBChanges = false;
        }

        /// <summary>
        /// Metodo que se llama para inicializar un control. Al cargar la aplicacion 
        /// se llama a este metodo de los controles pasados al manager. Este metodo sirve
        /// para que un control pueda realizar una inicializacion inicial con independencia
        /// de que sea seleccionado o no.
        /// </summary>
        public virtual void Init()
        {
        }

        /// <summary>
        /// Metodo llamado cuando se quiere refrescar del control los datos. Este metodo realiza la
        /// realizacion de hacer la recalga de los parametros
        /// </summary>
        public virtual void RefreshData()
        {
        }

        /// <summary>
        /// Metodo que transfiere el control del formulario a otro. Para ello el formualrio
        /// que recibe el control realizar el control de seleccionar el new control.
        /// </summary>
        /// <param name="key">clave del control al que se desea transferir el control</param>
        /// <param name="list">lista de paramentors que se desean enviar al nuevo control</param>
        /// <returns>booleano que indica si el control ha siido enviado correctamente al nuevo control.</returns>
        public bool Select_UCBase(string key, params object[] list)
        {
            // With no listener the call returns false, the same as a refusal, so callers cannot
            // tell the two apart.
            if (SelectUCBase == null)
            {
                return false;
            }

            SelectUCBaseEventArgs e = new SelectUCBaseEventArgs(key, list);

            // Handlers share one argument object. The result reflects the last value any handler
            // gave to Cancel.
            SelectUCBase(this, e);

            if (e.Cancel)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// metodo que realiza la impresion del contenido del formulario actual.
        /// Este metodo esta implementado en todos los controles del manager, 
        /// por que el evento proviene de la ventana principal.
        /// </summary>
        public virtual void Print()
        {
        }

        /// <summary>
        /// Muestra un mensaje de informacion por el servicio de logger
        /// </summary>
        /// <param name="sMensaje">mensaje que se quiere mostrar</param>
        protected virtual void Logger_LogInfo(string sMensaje)
        {
            Services.ServiceManager.ProcessRequest(Services.ServiceType.LogInfo,
                                                    sMensaje);
        }

        /// <summary>
        /// Muestra un mensaje de error por el servicio de logger.
        /// </summary>
        /// <param name="sMensaje">mensaje que se quiere mostrar por el log</param>
        protected virtual void Logger_LogError(string sMensaje)
        {
            Services.ServiceManager.ProcessRequest(Services.ServiceType.LogError,
                                                    sMensaje);

        }


        /// <summary>
        /// Metodo que muesre un mensaje por medio del servico de mensajes por la ventana de dialogo
        /// mostrando el mensaje con un icono de error.
        /// </summary>
        /// <param name="mensajes">listado de mensajes que desean mostrarse por la ventana de dialogo</param>
        protected virtual void Message_ShowError(params object[] mensajes)
        {
            Services.ServiceManager.ProcessRequest(Services.ServiceType.MessageError,
                                                    mensajes);

        }

        /// <summary>
        /// Metodo que muestra un mensaje informativo por la ventana de dialogo.
        /// </summary>
        /// <param name="mensajes">listado de mensajes que se desean mostrar</param>
        protected virtual void Message_ShowInfo(params object[] mensajes)
        {
            Services.ServiceManager.ProcessRequest(Services.ServiceType.MessageInfo,
                                                    mensajes);

        }

        /// <summary>
        /// metodo que accede a la configuracion de la applicacion a traves del servicio
        /// correspondiente para recibir los parametros basicos.
        /// En caso de que no exista la clave se muestra de un error indicando dicha situacion.
        /// </summary>
        /// <param name="settingname">Clave del Setting que se desea recuperar</param>
        /// <param name="error_message">
        /// true si se desea mostrar un mensaje de error por la ventana de dialogo o
        /// false si no se desea producir un error en el caso de no poderse acceder a el
        /// </param>
        protected string AppSetting_GetString(string settingname, bool error_message)
        {
            // A missing setting and one that failed to load both become an empty string, so
            // callers cannot tell them from a stored empty value.
            object sResult = AppSetting_Get(settingname, error_message);
            if (sResult == null)
            {
                return string.Empty;
            }

            return sResult.ToString();
        }
        
        protected object AppSetting_Get(string settingname, bool error_message)
        {
            Services.Request r = Services.ServiceManager.ProcessRequest(Services.ServiceType.AppSettingGetValue,
                                                                            settingname);

            // Both conditions are required. A request that reports NoErrors but has a null answer
            // is still a failure, and the dialog then shows NoErrors as the result.
            if (r.Result == Services.Request.RequestResult.NoErrors && r.Answer != null)
            {
                return r.Answer;
            }

            if (error_message)
            {
                // Arguments are the message text, the product name and the request result.
                Services.ServiceManager.ProcessRequest(Services.ServiceType.MessageError,
                                               "Se ha producido un error obteniendo el Setting " + settingname,
                                               System.Windows.Forms.Application.ProductName,
                                               "Resultado de la peticion: " + r.Result.ToString());
            }

            return null;
        }

        /// <summary>
        /// Metodo que guarda un valor en la configuracion de la aplicacion.
        /// </summary>
        /// <param name="settingname">clave de la configuracion</param>
        /// <param name="value">Valor a guardar</param>
        protected void AppSetting_Save(string settingname, object value)
        {
            Services.Request r = Services.ServiceManager.ProcessRequest(Services.ServiceType.AppSettingSetValue,
                                                                            settingname,
                                                                            value);

            // Saving counts as successful only when the result is NoErrors and Answer is a boxed
            // true. The null test must come before the cast, because unboxing null throws.
            if (r.Result != Services.Request.RequestResult.NoErrors || r.Answer == null || !(bool)r.Answer)
            {
                // Unlike AppSetting_Get, a failed save always shows the dialog and cannot be
                // silenced.
                Services.ServiceManager.ProcessRequest(Services.ServiceType.MessageError,
                                               "Se ha producido un error guardando el valor del Setting " + settingname,
                                               System.Windows.Forms.Application.ProductName,
                                               "Resultado de la peticion: " + r.Result.ToString());
            }
        }



    }
}
