using System;
using System.Collections.Generic;
using System.Drawing;

namespace WELDAVIK.Windows.Controls.Base
{
    /// <summary>
    /// Keeps views by key, docks all of them in one parent and shows one at a time. Select cannot
    /// run until AddToParent has stored the parent collection, because it suspends and resumes
    /// layout on that collection's owner.
    /// </summary>
    public class UCManager
    {
        public class UCSelectionEventArgs : EventArgs
        {
            private string m_sKey = null;

            private UControlBase m_uc = null;

            public string Key
            {
                get
                {
                    return m_sKey;
                }
            }
            public UControlBase UControl
            {
                get
                {
                    return m_uc;
                }
            }

            public UCSelectionEventArgs(string key, UControlBase uc)
            {
                m_uc = uc;
                m_sKey = key;
            }
        }

        public class UCUnselectionEventArgs : UCSelectionEventArgs
        {
            private bool m_bCancel = false;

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

            public UCUnselectionEventArgs(string key, UControlBase uc)
                : base(key, uc)
            {
                m_bCancel = false;
            }
        }

        public delegate void SelectionDelegate(object sender, UCSelectionEventArgs e);

        public delegate void UnselectionDelegate(object sender, UCUnselectionEventArgs e);

        public event SelectionDelegate UCSelected;

        public event UnselectionDelegate UCUnselected;

        private string m_sSelectedKey = null;

        private Dictionary<string, UControlBase> m_controls = null;

        private System.Windows.Forms.Control.ControlCollection m_parentCollection;

        public string SelectedKey
        {
            get
            {
                return m_sSelectedKey;
            }
        }
        public UCManager()
        {
            m_controls = new Dictionary<string, UControlBase>();
            // Starts empty rather than null, so the first Select finds no previous view to hide
            // and ThrowHideEvents does nothing.
            m_sSelectedKey = String.Empty;
        }

        /// <summary>
        /// Metodo para comunicar al manager un evento de cierre de la aplicacion, el metodo retonar false si
        /// alguno de los controles retorna false. Lo cual indica que se debe cancelar el cierre de la
        /// aplicacion. 
        /// </summary>
        /// <returns>True si no se cancelo el cierre o False si se cancelo el cierre</returns>
        public virtual bool Closing()
        {
            bool bResult = true;

            // Every view is asked, even after one has refused. With no views the result is true.
            foreach (UControlBase uc in m_controls.Values)
            {
                // The non-short-circuit &= means a later view's Closing still runs once the result
                // is already false.
                bResult &= uc.Closing();
            }

            return bResult;
        }

        /// <summary>
        /// Metodo para comunicar a los controles contenidos en el manager que se ha producido una
        /// cierre del proceso. Mediante este metodo se le da la oportunidad de liberar sus recursos
        /// a los controles.
        /// </summary>
        public virtual void Closed()
        {
            foreach (UControlBase uc in m_controls.Values)
            {
                uc.Closed();
            }
        }

        /// <summary>
        /// Anade un control al manager
        /// </summary>
        /// <param name="key">clave a asociar al control</param>
        /// <param name="ucontrol">control que se desea anadir</param>
        public void AddControl(string key, UControlBase ucontrol)
        {
            m_controls.Add(key, ucontrol);
            // The last added key becomes the selected one, but no show hooks or events run for it.
            // After adding "A" then "B", Select("B") returns false, and the first Select to
            // another key runs the hide steps on "B".
            m_sSelectedKey = key;
        }

        /// <summary>
        /// Anade todos los controles manejados actualmente por el manager a un control padre.
        /// En caso de querer que el manager realice un manejo de controles es necesario
        /// aquellos que deseamos proporcionar al manager debes ser aniadidos a el control padre
        /// usando este metodo.
        /// </summary>
        /// <param name="parent_coll">Coleccion de controles a donde se va anadir los contenidos dentro del manager</param>
        public void AddToParent(System.Windows.Forms.Control.ControlCollection parent_coll)
        {
            m_parentCollection = parent_coll; 

            // Layout is suspended so that docking every view costs one layout pass, not one per
            // view.
            m_parentCollection.Owner.SuspendLayout();

            // Only views added before this call are placed in the parent. Views added later are
            // never added to it.
            foreach (UControlBase c in m_controls.Values)
            {
                m_parentCollection.Add(c);

                // Validation still runs, but focus may leave a view whose input is invalid.
                c.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
                // All views fill the same area, so z-order decides which one is visible. Select
                // uses BringToFront for that.
                c.Dock = System.Windows.Forms.DockStyle.Fill;
                c.Location = new System.Drawing.Point(0, 0);
            }

            m_parentCollection.Owner.ResumeLayout();
        }

        /// <summary>
        /// Selecciona el control que esta asociado a la clave recibida como parametro.
        /// </summary>
        /// <param name="key">clave der control que deseamos seleccionar</param>
        /// <returns>true si el control se a podido seleccionar o false si no.</returns>
        /// <remarks>
        /// El conrol no puede ser seleccionado en los siguientes casos:
        ///     - El control no existe
        ///     - El control ya esta seleccionado
        ///     - El control seleccionado anteriormente ha cancelado el evento de salir del control.
        /// </remarks>
        public bool Select(string key)
        {
            // Reselecting the current key raises no hooks or events.
            if (m_sSelectedKey == key)
            {
                return false;
            }

            if (m_controls.ContainsKey(key))
            {
                m_parentCollection.Owner.SuspendLayout();

                // Hide steps run only when the current key names a registered view, so the very
                // first switch skips them.
                if (m_controls.ContainsKey(m_sSelectedKey))
                {
                    // Here true means cancel. Every early return resumes the layout that was
                    // suspended above.
                    bool cancel = m_controls[m_sSelectedKey].BeforeHide();
                    if (cancel)
                    {
                        m_parentCollection.Owner.ResumeLayout();
                        return false;
                    }

                    // The view gets the first chance to refuse, then the handlers. AfterHide runs
                    // only if both allow the switch.
                    if (UCUnselected != null)
                    {
                        UCUnselectionEventArgs e = new UCUnselectionEventArgs(m_sSelectedKey,
                                                                              m_controls[m_sSelectedKey]);
                        // All handlers share one argument object, so Cancel holds whatever the
                        // last handler set.
                        UCUnselected(this, e);

                        if (e.Cancel)
                        {
                            m_parentCollection.Owner.ResumeLayout();
                            return false;
                        }
                    }

                    m_controls[m_sSelectedKey].AfterHide();
                }

                // The key is updated before the show hooks, so those hooks and UCSelected already
                // see the new key.
                m_sSelectedKey = key;
                m_controls[m_sSelectedKey].BeforeShow();
                m_controls[m_sSelectedKey].BringToFront();
                m_controls[m_sSelectedKey].AfterShow();

                if (UCSelected != null)
                {
                    // Raised after AfterShow and before layout resumes.
                    UCSelected(this, new UCSelectionEventArgs(m_sSelectedKey,m_controls[m_sSelectedKey]));
                }
                m_parentCollection.Owner.ResumeLayout();

                return true;
            }
            return false;
        }

        /// <summary>
        /// Provoca la llamada a los eventos necesarios, como si se sale de un control. Este metodo
        /// se suele usar cuando se compruebe que los datos que estan siendo accedidos hagan necesario
        /// un cambio en la vista actual.
        /// </summary>
        /// <returns>True si el salir del control se ha producido con exito. false si el control ha
        /// cancelado el evento.</returns>
        public bool ThrowHideEvents()
        {
            // Runs only the view's own hide hooks. It raises no UCUnselected event and leaves
            // SelectedKey unchanged. Returns true when nothing is selected.
            bool bResult = true;

            if (SelectedKey != String.Empty)
            {
                // BeforeHide returns true to cancel, so the value is negated to mean success.
                bResult = !m_controls[SelectedKey].BeforeHide();

                if (bResult)
                {
                    m_controls[SelectedKey].AfterHide();
                }
            }
            return bResult;
        }
        /// <summary>
        /// Invoca a todos los controles para que se ejecute el metodo para inicializararse
        /// </summary>
        public void InitAll()
        {
            // Views are visited in dictionary enumeration order, which is not guaranteed to match
            // the order they were added.
            foreach (UControlBase uc in m_controls.Values)
            {
                uc.Init();
            }
        }

        /// <summary>
        /// Retorna el control seleccionado por medio de la clave.
        /// En caso de que no exista se produce un error y se retorna null
        /// </summary>
        /// <param name="key">identificador del control a recuperar</param>
        /// <returns>control asociado a la clave o null si no se encuentra ningun control</returns>
        public UControlBase GetUC(string key)
        {
            if (m_controls.ContainsKey(key))
            {
                return m_controls[key];
            }

            // A missing key shows an error dialog and also returns null, so callers must check for
            // null.
            Services.ServiceManager.ProcessRequest(Services.ServiceType.MessageError,
                                           "No se encuentra el control con la clave: " + key);
            return null;
        }
    }
}
