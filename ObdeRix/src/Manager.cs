/*
 * Holds the active project and a WELDAVIK state manager for undo and redo, and re-raises that
 * manager's events as its own. LoadProject and NewProject replace both, subscribe the private
 * handlers and announce a changed states list. CloseProject deletes the mementos, detaches the
 * handlers and clears both fields. While no state manager is set, Undo, Redo and SaveState do
 * nothing and the query methods return empty results. Undo and redo notifications raise
 * OnChangeStatesList and then OnRefreshDisplay with the event tag.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using WELDAVIK.Runtime.StateManagement;
using ObdeRix.Base;

namespace ObdeRix
{
	/// <summary>
	/// Manejador del proyecto activo. Se encarga de manejar los estados para rehacer/deshacer del proyecto
	/// </summary>
    public class Manager {

        /// <summary>
        /// Clase de evento con el elemento de proyecto original
        /// </summary>
        public class ElementBaseEventArgs : EventArgs {
            private ProjectElementBase m_originalData;

            public ElementBaseEventArgs(ProjectElementBase originalData) {
                m_originalData = originalData;
            }

            public ProjectElementBase originalData {
                get {
                    return m_originalData;
                }
            }
        }

        #region Métodos públicos

		/// <summary>
		/// Inicializa una instancia de la clase <see cref="Manager"/>.
		/// </summary>
        public Manager() {
        }

		/// <summary>
		/// Reseteo el flag de cambios del manager.
		/// </summary>
        public void ResetChangesFlag() {
            // Unlike most members, this has no null check, so it needs a state manager from
            // LoadProject or NewProject.
            m_stateManager.ElementChangedFlag = false;
        }

		/// <summary>
		/// Carga el proyecto indicado con su manejador de estados
		/// </summary>
		public void LoadProject(Project project, WELDAVIK.Runtime.StateManagement.Manager statemanager) {
            // A null project falls back to a new asphalt project, so m_project is always set after
            // loading.
            if (project != null) {
                m_project = project;
            } else {
                m_project = new Project(PavementType.Asphalt);
            }

            if(statemanager != null) {
                m_stateManager = statemanager;
            } else {
                // Without a supplied manager, a new one is created over the chosen project with
                // c_iNumEstados.
                m_stateManager = new WELDAVIK.Runtime.StateManagement.Manager(m_project, c_iNumEstados);
            }

            // These four subscriptions route state manager events through the handlers below; the
            // same four are removed in NewProject and CloseProject.
            m_stateManager.DeletingMementos += new WELDAVIK.Runtime.StateManagement.MementoCollection.DeleteMementosDelegate(m_stateManager_DeletingMementos);
            m_stateManager.RefreshMementoLists += new WELDAVIK.Runtime.StateManagement.Manager.EmptyDelegate(m_stateManager_RefreshMementoLists);
            m_stateManager.OnUndo += new WELDAVIK.Runtime.StateManagement.Manager.ObjectDelegate(m_stateManager_OnUndo);
            m_stateManager.OnRedo += new WELDAVIK.Runtime.StateManagement.Manager.ObjectDelegate(m_stateManager_OnRedo);

            // Raised after subscribing, so listeners can rebuild their undo and redo lists for the
            // loaded project.
            if (OnChangeStatesList != null) OnChangeStatesList(this, EventArgs.Empty);

        }
        public void NewProject(PavementType pavType) {
            m_project = new Project(pavType);

            if (m_stateManager != null) {
                // Removing with a fresh delegate instance works because delegates compare equal by
                // target and method. This detaches the old manager before it is replaced.
                m_stateManager.DeletingMementos -= new WELDAVIK.Runtime.StateManagement.MementoCollection.DeleteMementosDelegate(m_stateManager_DeletingMementos);
                m_stateManager.RefreshMementoLists -= new WELDAVIK.Runtime.StateManagement.Manager.EmptyDelegate(m_stateManager_RefreshMementoLists);
                m_stateManager.OnUndo -= new WELDAVIK.Runtime.StateManagement.Manager.ObjectDelegate(m_stateManager_OnUndo);
                m_stateManager.OnRedo -= new WELDAVIK.Runtime.StateManagement.Manager.ObjectDelegate(m_stateManager_OnRedo);
            }

            // The new project always gets a new state manager; the previous one is only detached.
            m_stateManager = new WELDAVIK.Runtime.StateManagement.Manager(m_project, c_iNumEstados);


            m_stateManager.DeletingMementos += new WELDAVIK.Runtime.StateManagement.MementoCollection.DeleteMementosDelegate(m_stateManager_DeletingMementos);
            m_stateManager.RefreshMementoLists += new WELDAVIK.Runtime.StateManagement.Manager.EmptyDelegate(m_stateManager_RefreshMementoLists);
            m_stateManager.OnUndo += new WELDAVIK.Runtime.StateManagement.Manager.ObjectDelegate(m_stateManager_OnUndo);
            m_stateManager.OnRedo += new WELDAVIK.Runtime.StateManagement.Manager.ObjectDelegate(m_stateManager_OnRedo);

            if (OnChangeStatesList != null) OnChangeStatesList(this, EventArgs.Empty);
        }

		/// <summary>
		/// Cierra el proyecto activo
		/// </summary>
		public void CloseProject() {
            m_project = null;
            if (m_stateManager != null) {
                // Mementos are deleted while the handlers are still attached, before they are
                // removed below.
                m_stateManager.DeleteMementosList();
                m_stateManager.DeletingMementos -= new WELDAVIK.Runtime.StateManagement.MementoCollection.DeleteMementosDelegate(m_stateManager_DeletingMementos);
                m_stateManager.RefreshMementoLists -= new WELDAVIK.Runtime.StateManagement.Manager.EmptyDelegate(m_stateManager_RefreshMementoLists);
                m_stateManager.OnUndo -= new WELDAVIK.Runtime.StateManagement.Manager.ObjectDelegate(m_stateManager_OnUndo);
                m_stateManager.OnRedo -= new WELDAVIK.Runtime.StateManagement.Manager.ObjectDelegate(m_stateManager_OnRedo);
            }
            m_stateManager = null;
            // Raised after m_stateManager is null, so listeners querying GetStateMementoCollection
            // get an empty list and the info methods an empty string.
            if (OnChangeStatesList != null) OnChangeStatesList(this, EventArgs.Empty);

        }

		/// <summary>
		/// Deshace la acción anterior del proyecto
		/// </summary>
        public void Undo(int numStates) {
            // numStates is passed straight through; with no state manager the call is ignored.
            if (m_stateManager != null) {
                m_stateManager.Undo(numStates);
            }

        }

		/// <summary>
		/// Rehace la acción anterior del proyecto
		/// </summary>
        public void Redo(int numStates) {
            if (m_stateManager != null) {
                m_stateManager.Redo(numStates);
            }
        }

        /// <summary>
        /// Returns string.Empty when no state manager is set, so callers need no null check.
        /// </summary>
        public string GetInfoCollectionState() {
            if (m_stateManager!= null) {
                return m_stateManager.GetInfoCollectionState();
            } else return string.Empty;
        }

        public string GetInfoActualMemento() {
            if (m_stateManager != null) {
                return m_stateManager.GetInfoActualMemento();
            } else return string.Empty;
        }

		/// <summary>
		/// Guarda un nuevo estado
		/// </summary>
        public void SaveState(string name, object tag) {
            if (m_stateManager != null) {
                // Records m_project under name with tag as a new state; the call is ignored when
                // no state manager is set.
                m_stateManager.SetState(m_project, name, tag);
            }
        }

        public List<string> GetStateMementoCollection(WELDAVIK.Runtime.StateManagement.Action action) {
            if (m_stateManager != null) {
                return m_stateManager.GetMementoCollection(action);
            } else {
                // An empty list instead of null when no state manager is set.
                return new List<string>(0);
            }
        }

        #endregion

        void m_stateManager_DeletingMementos(object sender, MementoCollection.DeleteMementosEventArgs e) {
            // Passes the library's args on unchanged, with this Manager as sender.
            if (DeletingPostStates != null) DeletingPostStates(this,e);
        }

        void m_stateManager_OnRedo(object sender, WELDAVIK.Runtime.StateManagement.Manager.ObjectEventArgs e) {
            // The states list is announced before the display refresh. The library tag is wrapped
            // in this class's ObjectEventArgs.
            if (OnChangeStatesList != null) OnChangeStatesList(this, EventArgs.Empty);
            if (OnRefreshDisplay != null) OnRefreshDisplay(this, new ObjectEventArgs(e.Tag));
        }

        /// <summary>
        /// Same as the redo handler: the list is announced first, then the display refreshes with
        /// the tag.
        /// </summary>
        void m_stateManager_OnUndo(object sender, WELDAVIK.Runtime.StateManagement.Manager.ObjectEventArgs e) {
            if (OnChangeStatesList != null) OnChangeStatesList(this, EventArgs.Empty);
            if (OnRefreshDisplay != null) OnRefreshDisplay(this, new ObjectEventArgs(e.Tag));
        }

        void m_stateManager_RefreshMementoLists(object sender, EventArgs e) {
            // Forwards list refreshes requested by the state manager.
            if (OnChangeStatesList != null) OnChangeStatesList(this, EventArgs.Empty);
        }

        /// <summary>
        /// Carries the tag of an undo or redo state to OnRefreshDisplay listeners.
        /// </summary>
        public class ObjectEventArgs : EventArgs {
            private object m_object;

            public ObjectEventArgs(object objectData) {
                m_object = objectData;
            }

            public object Data {
                get {
                    return m_object;
                }
            }
        }

        #region Delegados públicos

		/// <summary>
		/// Delegado de evento con el elemento de proyecto original
		/// </summary>
        public delegate void ElementBaseDelegate(object sender, ElementBaseEventArgs e);

		/// <summary>
		/// Delegado para eventos genéricos
		/// </summary>
		public delegate void EmptyDelegate(object sender, EventArgs e);

        public delegate void ObjectDelegate(object sender, ObjectEventArgs e);

        #endregion

		/// <summary>
		/// Devuelve el proyecto activo
		/// </summary>
		public Project Project {
			get {
				return m_project;
			}
		}

        public WELDAVIK.Runtime.StateManagement.Manager StateManager {
            get {
                // Returns the result of CloneData on the active state manager. With none set, this
                // throws NullReferenceException.
                return m_stateManager.CloneData();
            }
        }

        #region Eventos públicos
        /// <summary>
        /// Se refrescan las listas para los undo/redo
        /// </summary>
        public event EmptyDelegate OnChangeStatesList;

        /// <summary>
        /// Se refresca todo el display
        /// </summary>
        public event ObjectDelegate OnRefreshDisplay;

        /// <summary>
        /// Re-raised from the state manager's DeletingMementos with the original args.
        /// </summary>
        public event WELDAVIK.Runtime.StateManagement.MementoCollection.DeleteMementosDelegate DeletingPostStates;
        #endregion

        #region Miembros Privados

        /// <summary>
        /// Proyecto activo
        /// </summary>
        private Project m_project;

        // Estado del proyecto
        private WELDAVIK.Runtime.StateManagement.Manager m_stateManager;

        /// <summary>
        /// Passed to every state manager this class creates, in LoadProject and NewProject.
        /// </summary>
        private const int c_iNumEstados = 1000;

		#endregion

    }
}
