/*
 * Connects the Windows Forms shell to the ObdeRix project model. It owns a Manager for the project
 * and undo states, an IOManager for files and recent files, and a TaskManager. It also keeps the
 * tree, the navigation panel, the error grid and the undo/redo/recent-files menu items that the
 * host hands in. Selecting a tree element goes through LoadJalsafenControl, which picks an editor
 * control by element type, wires that control's recalc and save-state events back here, and
 * refreshes the error grid. Structural edits change the model, mirror the change in the tree, call
 * Recalc and then record an undo state with SaveState. CreateTreeControl and CreateNavigationPanel
 * must run before a project is loaded or an element is shown, because most paths use those fields
 * without null checks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;
using ObdeRix;
using ObdeRix.Base;
using WELDAVIK.Windows.Forms;
using WELDAVIK.Runtime.StateManagement;
using TALVINOR.Controls;
using Action = WELDAVIK.Runtime.StateManagement.Action;
using Manager = ObdeRix.Manager;
using System.ComponentModel;
using System.Drawing;
namespace TALVINOR
{
    /// <summary>
    /// Exposed to COM. The memento, active control and active data fields together describe what is
    /// currently on screen.
    /// </summary>
    [ComVisibleAttribute(true)]
    public class DisplayManager
    {
        #region CampoDatos
        //Ahorro de código!
        private Manager m_manager;
        /// <summary>
        /// Built from a resource string in the constructor. It is asked to show the task for the
        /// active control's type name, or for "null" when nothing is selected.
        /// </summary>
        private TaskManager m_taskManager;
        /// <summary>
        /// Holds the projects and templates directories and the recent-files list. Its
        /// OnRecentFilesChanged event rebuilds the recent-files menu.
        /// </summary>
        private IOManager m_ioManager;
        //Estado actual del Display
        private DisplayStateMemento m_displayState;

        //Referencia a la pantalla "Activa"
        private JalsafenControl m_activeControl;
        //Dato activo (en struct o wraper? Nada, en ObdeRix.ProjectElementBase
        private ProjectElementBase m_activeData;
        //El árbol
        private UCDocumentTree m_documentTree;
        //El panel de navegación
        private UCNavigationPanel m_navigationPanel;
        //Los mensajes
        private DataGridView m_dgridviewErrors;
        //Botones Deshacer y Rehacer
        private ToolStripSplitButton m_mitemUndo;
        private ToolStripSplitButton m_mitemRedo;
        /// <summary>
        /// Parent menu whose drop-down is rebuilt from IOManager.RecentFiles. Each child item
        /// carries its full path in Tag.
        /// </summary>
        private ToolStripMenuItem m_mitemRecentFiles;
        /// <summary>
        /// Click handler shared by every undo and redo drop-down item. Each item's Tag holds its
        /// zero-based position in the state list.
        /// </summary>
        private EventHandler m_itemStateHandler;
        /// <summary>
        /// Click handler attached to every recent-file item built in
        /// m_ioManager_OnRecentFilesChanged.
        /// </summary>
        private EventHandler m_itemRecentFilesHandler;
        //Nombre del fichero de carga
        private string m_sFileName;
        //Flag: mostrar todos los errores
        private bool m_bShowAllErrors = false;
        //Flag: se está guardando un estado
        private bool m_bSavingChanges = false;
        //Eventos, delegados y demás.
        public event ChangeJalsafenStatus ChangeStatus;
        #endregion

        #region Propiedades
        /// <summary>
        /// Set to null by CloseProject and replaced by each load or new-project path. Until a
        /// project is open again, SaveState and LoadJalsafenControl have no memento to write into.
        /// </summary>
        public DisplayStateMemento DisplayState
        {
            get { return m_displayState; }
        }
        /// <summary>
        /// When true, the grid lists every notification in the project instead of only those for
        /// the active element. Only SetErrorsMode changes it.
        /// </summary>
        public bool ShowAllErrors
        {
            get { return m_bShowAllErrors; }
        }
        /// <summary>
        /// OpenProject uses this folder as the file dialog's starting directory.
        /// </summary>
        public DirectoryInfo ProjectsDirectory
        {
            get { return m_ioManager.ProjectsDirectory; }
        }
        /// <summary>
        /// Passed to FrmNewProject so it can list the custom templates.
        /// </summary>
        public DirectoryInfo TemplatesDirectory
        {
            get { return m_ioManager.TemplatesDirectory; }
        }
        public TaskManager TaskManager
        {
            get { return m_taskManager; }
        }
        /// <summary>
        /// Only OpenProject assigns the backing field. Calling LoadDocument directly, or saving
        /// under a new name, leaves it unchanged.
        /// </summary>
        public string FileName
        { get { return m_sFileName;} }
        #endregion
        #region Constructores

        /// <summary>
        /// Only stores the host's grid, split buttons, menu and handlers, then subscribes to
        /// Manager and IOManager events. The tree and navigation panel still have to be created
        /// afterwards through CreateTreeControl and CreateNavigationPanel.
        /// </summary>
        public DisplayManager(DataGridView dgridview,
            ToolStripSplitButton btnUndo,
            ToolStripSplitButton btnRedo,
            EventHandler itemStateHandler,
            ToolStripMenuItem itemRecentFiles,
            EventHandler recentfilesHandler)
        {
            m_manager = new Manager();
            m_dgridviewErrors = dgridview;
            m_mitemUndo = btnUndo;
            m_mitemRedo = btnRedo;
            m_itemStateHandler = itemStateHandler;
            m_mitemRecentFiles = itemRecentFiles;
            m_itemRecentFilesHandler = recentfilesHandler;
            // Starts with an empty memento so tree status can be saved before a project file
            // supplies its own.
            m_displayState = new DisplayStateMemento(0, null);
            // Manager raises these three events to rebuild the display from a memento, to refresh
            // the undo/redo lists, and to ask before dropping later states.
            m_manager.OnRefreshDisplay += new Manager.ObjectDelegate(m_manager_OnRefreshDisplay);
            m_manager.OnChangeStatesList += new Manager.EmptyDelegate(m_manager_OnChangeStatesList);
            m_manager.DeletingPostStates += new MementoCollection.DeleteMementosDelegate(m_manager_DeletingPostStates);
            m_ioManager = new IOManager();
            m_ioManager.OnRecentFilesChanged += new IOManager.RecentFilesDelegate(m_ioManager_OnRecentFilesChanged);
            // The task definitions come from an embedded resource string.
            m_taskManager = new TaskManager(Properties.Resources.sTasks);
        }

        #endregion

        #region UI Methods
        public void Undo()
        { m_manager.Undo(1); }

        /// <summary>
        /// Passes numStates to Manager unchanged, so several states can be rolled back in one call.
        /// </summary>
        public void Undo(int numStates)
        { m_manager.Undo(numStates); }

        public void Redo()
        { m_manager.Redo(1); }

        public void Redo(int numStates)
        { m_manager.Redo(numStates); }

        public string GetInfoCollectionState()
        { return m_manager.GetInfoCollectionState(); }

        /// <summary>
        /// Requires an open project, because Project.ToString is called directly.
        /// </summary>
        public string GetInfoProjectState()
        { return m_manager.Project.ToString(); }

        public string GetInfoMementoState()
        { return m_manager.GetInfoActualMemento(); }

        /// <summary>
        /// Returns null when no project is loaded. CloseProject and the save methods use this as
        /// their "nothing open" test.
        /// </summary>
        public Project GetCurrentProject()
        {
            if (m_manager != null)
                return m_manager.Project;
            else
                return null;
        }

        /// <summary>
        /// Exposes the state manager, whose ElementChangedFlag decides whether CloseProject asks to
        /// save.
        /// </summary>
        public WELDAVIK.Runtime.StateManagement.Manager GetCurrentStateManager()
        {
            if (m_manager != null)
                return m_manager.StateManager;
            else
                return null;
        }

        /// <summary>
        /// Reports on the selected element's own calculation data. A SubstretchSection gets the
        /// Simple layout, and any other element with calculation data gets Double.
        /// </summary>
        public void ShowCalcResultReport()
        {
            if (m_activeData == null)
            {
                MessageBox.Show("No hay ningún elemento seleccionado");
                return;
            }

            if (m_activeData.HasCalcData)
            {
                FrmReportViewer w_form = new FrmReportViewer();
                if (m_activeData is SubstretchSection)
                    w_form.CalcTypeReport = CalcTypeReport.Simple;
                else
                    w_form.CalcTypeReport = CalcTypeReport.Double;
                w_form.DsCalcModel = m_activeData.CalcData;
                w_form.Show();
            }
            else
                MessageBox.Show("El elemento no contiene datos de cálculo");
        }

        /// <summary>
        /// The work and project reports both bind the whole project's Data and differ only in
        /// CalcTypeReport. Nothing happens when no project is open.
        /// </summary>
        public void ShowWorkReport()
        {
            if (m_manager.Project != null)
            {
                FrmReportViewer w_form = new FrmReportViewer();
                w_form.DsCalcModel = m_manager.Project.Data;
                w_form.CalcTypeReport = CalcTypeReport.Work;
                w_form.Show();
            }
        }

        public void ShowJalsafenReport()
        {
            if (m_manager.Project != null)
            {
                FrmReportViewer w_form = new FrmReportViewer();
                w_form.DsCalcModel = m_manager.Project.Data;
                w_form.CalcTypeReport = CalcTypeReport.Project;
                w_form.Show();
            }
        }

        /// <summary>
        /// Adds under the currently selected element, so an element has to be selected first.
        /// </summary>
        public void AddChild()
        {
            AddChild(m_activeData);
        }

        /// <summary>
        /// Only a stretch (moves to its traffic) or a substretch (moves to its section) has a
        /// first-child shortcut. For any other selection, or a null child, the tree selection stays
        /// as it is.
        /// </summary>
        public void SelectFirstChild()
        {
            //Si es tramo, el hijo es el tráfico
            //Si es subtramo, el hijo es la sección
            ProjectElementBase w_child = null;
            if (m_activeData is Stretch)
                w_child = (m_activeData as Stretch).Traffic;
            if (m_activeData is Substretch)
                w_child = (m_activeData as Substretch).Section;

            if (w_child != null)
                m_documentTree.SelectElement(w_child);
        }

        /// <summary>
        /// From a traffic element, jumps to entry 0 of its stretch's Substretchs. This requires the
        /// stretch to hold at least one substretch.
        /// </summary>
        public void SelectNextSibling()
        {
            //Si es trafico, el hermano es el primer subtramo
            ProjectElementBase w_next = null;
            if (m_activeData is Traffic)
                w_next = ((m_activeData as Traffic).Stretch).Substretchs[0];

            if (w_next != null)
                m_documentTree.SelectElement(w_next);
        }

        /// <summary>
        /// Walks from the section up its Container to the substretch, then to that stretch, and
        /// selects the stretch's pavement.
        /// </summary>
        public void EditPavementSection()
        {
            //Si es composite o flexible, deberiamos seleccionar el firme.
            ProjectElementBase w_pav = null;
            if (m_activeData is SubstretchSection)
                w_pav = (((m_activeData as SubstretchSection).Container) as Substretch).Stretch.Pavement;
                
            if (w_pav != null)
                m_documentTree.SelectElement(w_pav);
        }

        /// <summary>
        /// From a pavement, the owning project is selected in the tree first. AddChild then adds a
        /// new stretch to it and selects that new element.
        /// </summary>
        public void AddStretch()
        {
            //Si estamos en firme podemos añadir un tramo al proyecto
            ProjectElementBase w_pro = null;
            if (m_activeData is Pavement)
                w_pro = (m_activeData as Pavement).Stretch.Project;

            if (w_pro != null)
            {
                m_documentTree.SelectElement(w_pro);
                AddChild(w_pro);
            }
        }

        /// <summary>
        /// From a section, the owning stretch is selected first. AddChild then adds a new
        /// substretch to it and selects that new element.
        /// </summary>
        public void AddSubstretch()
        {
            //Si estamos en una sección podemos añadir un subtramo al tramo
            ProjectElementBase w_str = null;
            if (m_activeData is SubstretchSection)
                w_str = (((m_activeData as SubstretchSection).Container) as Substretch).Stretch;

            if (w_str != null)
            {
                m_documentTree.SelectElement(w_str);
                AddChild(w_str);
            }
        }
        
        /// <summary>
        /// Opens the help file named in resources at the given keyword topic.
        /// </summary>
        public void ShowHelp(string keywords)
        {    
            Help.ShowHelp(null, Properties.Resources.sHelpFile, keywords);
        }

        /// <summary>
        /// Returns the dialog result when the user cancels. Returns Abort when LoadDocument throws;
        /// the exception is swallowed here. m_sFileName is set before loading, so it keeps the
        /// chosen path even when the load fails. If the user cancels the close prompt inside
        /// LoadDocument, nothing is loaded and this method still returns OK.
        /// </summary>
        public DialogResult OpenProject()
        {
            OpenFileDialog lc_FileDialog = new OpenFileDialog();
            lc_FileDialog.Title = Properties.Resources.sLoadProjectDialogTitle;
            lc_FileDialog.Filter = Properties.Resources.sLoadProjectDialogFilter;
            lc_FileDialog.DefaultExt = Properties.Resources.sLoadProjectDefaultExt;
            lc_FileDialog.InitialDirectory = ProjectsDirectory.FullName;
            DialogResult result = lc_FileDialog.ShowDialog();

            if (result == DialogResult.OK)
            {
                try
                {
                    // The wait cursor is restored in the finally block whether the load succeeds
                    // or throws.
                    Cursor.Current = Cursors.WaitCursor;
                    this.m_sFileName = lc_FileDialog.FileName;
                    LoadDocument(m_sFileName);
                }
                catch
                { result = DialogResult.Abort; }
                finally
                { Cursor.Current = Cursors.Default; }
            }
            return result;
        }

        /// <summary>
        /// Any change in Manager's state list rebuilds both the undo and redo drop-downs.
        /// </summary>
        private void m_manager_OnChangeStatesList(object sender, EventArgs e)
        {
            UpdateUndoRedoButtons();
        }

        /// <summary>
        /// Rebuilds the display from a memento supplied by Manager. The current control first pulls
        /// values back with UpdateInterfaceFields. The memento in e.Data then becomes the display
        /// state, or a fresh empty one replaces it. Finally the control is disposed, the tree is
        /// reloaded and the project is recalculated.
        /// </summary>
        private void m_manager_OnRefreshDisplay(object sender, Manager.ObjectEventArgs e)
        {
            //Antes de recolocar, controlamos el cambio del estado del display
            if (m_activeControl != null)
                m_activeControl.UpdateInterfaceFields();
            // e.Data must be a DisplayStateMemento; any other type throws InvalidCastException at
            // the cast.
            if (e.Data != null)
                m_displayState = (DisplayStateMemento)e.Data;
            else
                m_displayState = new DisplayStateMemento(0, null);
            if (m_activeControl != null)
            {
                // The panel is disposed here and not rebuilt; the tree reload is expected to
                // reselect an element and create a new panel through LoadJalsafenControl.
                m_activeControl.Dispose();
                // Clearing the field stops Recalc below from calling AfterRecalc on the disposed
                // control.
                m_activeControl = null;
            }
            m_documentTree.ReloadProject();
            Recalc();
        }

        /// <summary>
        /// Setting e.Cancel tells Manager the user declined to lose the later states. Cancel is the
        /// default button (Button2), so pressing Enter keeps those states.
        /// </summary>
        private void m_manager_DeletingPostStates(object sender, MementoCollection.DeleteMementosEventArgs e)
        {
            if (DialogResult.Cancel == MessageBox.Show(
                "Al salvar un estado despés de deshacer otros, los posteriores a este se perderán. ¿Desea ud. continuar?",
                "Borrar estados posteriores", MessageBoxButtons.OKCancel,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button2))
            {
                e.Cancel = true;
            }
        }
        #endregion

        #region Eventos de control activo

        /// <summary>
        /// Keeps the substretch's tree node in step with its platform type. For any type other than
        /// ExistingPavement, a section node is added only when the node has no children. A node
        /// that already has a child is left unchanged.
        /// </summary>
        void m_activeControl_OnChangePlatformType(object sender, UCSubstretch.SubstretchEventArgs e)
        {
            JalsafenTreeNode w_node = m_documentTree.GetNodeElement(m_activeData);

            // ExistingPavement platforms have no section, so the section child node is removed. This
            // assumes the node still has that child at index 0.
            if (e.Paltform == PlatformType.ExistingPavement)
            {
                w_node.Nodes[0].Remove();
                return;
            }
            if (w_node.Nodes.Count == 0)
            {
                // The new node comes from the tree's SectionNodeModel and is bound to the
                // substretch's own Section before it is attached.
                JalsafenTreeNode w_new = m_documentTree.SectionNodeModel;
                w_new.ProjectElement = ((m_activeData as Substretch).Section);
                w_node.Nodes.Add(w_new);
            }
        }

        /// <summary>
        /// Replaces the active traffic object with a new instance of the chosen kind and relinks
        /// it. The new traffic gets the old stretch, the stretch points to the new traffic, and the
        /// tree node and active control are rebound. Soil is called on the result. LinearCalc
        /// builds an empty object, while NoCalc is built from the old traffic. Any other enum value
        /// keeps the same object and only rebinds it.
        /// </summary>
        void m_activeControl_OnChangeTrafficType(object sender, UCTraffic.TrafficEventArgs e)
        {
            JalsafenTreeNode w_node = m_documentTree.GetNodeElement(m_activeData);
            //Esto toca en el modelo hijos y padres
            Stretch w_curretstretch = (m_activeData as Traffic).Stretch;

            switch (e.TrafficType)
            {
                case TrafficCalcType.LinearCalc:
                    m_activeData = new ObdeRix.Base.LinearCalculationTraffic();
                    break;
                case TrafficCalcType.NoCalc:
                    m_activeData = new ObdeRix.Base.NoCalculationTraffic(m_activeData as Traffic);
                    break;
            }
            (m_activeData as Traffic).Stretch = w_curretstretch;
            w_curretstretch.Traffic = (m_activeData as Traffic);
            w_node.ProjectElement = m_activeData;
            m_activeControl.InitializeData(m_activeData);
            m_activeData.Soil();
        }
        #endregion

        #region Miembros en el framework

        /// <summary>
        /// Rebuilds the whole drop-down on every change. Item text is the 1-based position and the
        /// file name joined by two spaces: the entry at index 0 with a path ending in "a.prj" shows
        /// as "1  a.prj". Tag and tooltip keep the full path for the click handler.
        /// </summary>
        private void m_ioManager_OnRecentFilesChanged(object sender, EventArgs e)
        {
            m_mitemRecentFiles.DropDownItems.Clear();
            for (int i = 0; i < m_ioManager.RecentFiles.Count; i++)
            {
                string w_filename = m_ioManager.RecentFiles[i];
                string w_text = string.Join("  ", new string[] { Convert.ToString(i + 1), Path.GetFileName(w_filename) });
                ToolStripMenuItem w_item = new ToolStripMenuItem(w_text, null, m_itemRecentFilesHandler);
                w_item.Tag = w_filename;
                w_item.ToolTipText = w_filename;
                m_mitemRecentFiles.DropDownItems.Add(w_item);
            }
        }

        //Actualizar las listas del undo y redo boton
        private void UpdateUndoRedoButtons()
        {
            //Undo
            SetItems(Action.Undo, m_mitemUndo, m_itemStateHandler);
            //Redo
            SetItems(Action.Redo, m_mitemRedo, m_itemStateHandler);
        }
        /// <summary>
        /// Each description becomes an item whose Tag is its zero-based index in the list Manager
        /// returns for that action. Three undo states give items tagged 0, 1 and 2. With no states
        /// the button is disabled.
        /// </summary>
        private void SetItems(Action action, ToolStripSplitButton btn, EventHandler handler)
        {
            //Este método usa la notación clásica de VB6 todavía...
            btn.DropDownItems.Clear();
            // Starts as an empty list, so a missing manager leaves the button empty and disabled.
            List<string> stateDescriptionCollection = new List<string>();
            if (m_manager != null)
            {
                stateDescriptionCollection = m_manager.GetStateMementoCollection(action);
            }
            for (int i = 0; i < stateDescriptionCollection.Count; i++)
            {
                btn.DropDownItems.Add(stateDescriptionCollection[i], null, handler);
                btn.DropDownItems[i].Tag = i;
            }
            btn.Enabled = (btn.DropDownItems.Count > 0);
        }
        //Compara tipos
        private bool IsTypeOrInherited(Type dataType, Type compare)
        {
            // True for the type itself or any class derived from it. IsSubclassOf covers class
            // inheritance only, so an implemented interface does not match.
            return dataType.IsSubclassOf(compare) || dataType == compare;
        }
        /// <summary>
        /// Carga la tabla de errores
        /// </summary>
        private void LoadGridViewErrors()
        {
            Notification lc_Error = null;
            Image icon = null;
            foreach (DataGridViewRow row in m_dgridviewErrors.Rows)
                row.Dispose();
            // The grid is emptied first, so with no project it stays empty.
            m_dgridviewErrors.Rows.Clear();
            if (m_manager.Project == null)
                return;
            
            // Uses the same filter as FocusActiveDataError: either the whole list or GetList(null,
            // m_activeData, null, null). This keeps grid row i matched to list index i.
            List<Notification> w_notList;
            if(m_bShowAllErrors)
                w_notList = m_manager.Project.ErrorList.GetList();
            else
                w_notList = m_manager.Project.ErrorList.GetList(null, m_activeData, null, null);
            for (int i = 0; i < w_notList.Count; i++)
            {
                lc_Error = w_notList[i];
                // An ErrorType not listed here keeps the icon from the previous row, or null on
                // the first row.
                switch(lc_Error.ErrorType)
                {
                    case ErrorType.Error: 
                        icon = Properties.Resources.Grid_Error.ToBitmap();
                        break;
                    case ErrorType.Information: 
                        icon = Properties.Resources.Grid_Info.ToBitmap();
                        break;
                    case ErrorType.OK: 
                        // Grid_Ok is assigned as stored. The other three resources are converted
                        // with ToBitmap first.
                        icon = (Properties.Resources.Grid_Ok);
                        break;
                    case ErrorType.Warning: 
                        icon = Properties.Resources.Grid_Warning.ToBitmap();
                        break;
                }
                // Columns in order: list index, type name, icon, description, help id, and the
                // "see" text only when HelpID is non-empty. This order must match the grid's
                // column definitions.
                m_dgridviewErrors.Rows.Add(i,lc_Error.ErrorType.ToString(),
                    icon,
                    lc_Error.Description,lc_Error.HelpID,
                    (lc_Error.HelpID!=String.Empty) ? Properties.Resources.sSee : String.Empty);
            }
        }

        //"Navega" hasta el elemento en cuestión que tiene el error. El control table
        //tiene que "ver" que error se está nevgegando.
        public void FocusActiveDataError(int idRow)
        {
            // The row index is resolved against a list rebuilt with the same filter as the grid.
            // It assumes the active element and mode have not changed since the grid was filled.
            if (m_manager.Project == null)
                return;

            List<Notification> w_notList;
            if (m_bShowAllErrors)
                w_notList = m_manager.Project.ErrorList.GetList();
            else
                w_notList = m_manager.Project.ErrorList.GetList(null, m_activeData, null, null);

            // With three notifications, rows 0 to 2 select an element, while -1 or 3 return
            // without doing anything.
            if (idRow < 0 || idRow > w_notList.Count-1)
                return;

            m_documentTree.SelectElement(w_notList[idRow].ElementAffected);
        }

        /// <summary>
        /// First commits the old control's edits with UpdateElement. It then creates the new
        /// control by reflection, which needs a public parameterless constructor, and moves the
        /// recalc and save-state subscriptions from the old control to the new one. The traffic or
        /// platform event is hooked only for UCTraffic or UCSubstretch. Last, the element is made
        /// active and bound. The caller places the returned control in the navigation panel.
        /// </summary>
        private JalsafenControl CreateForm(Type formType, ProjectElementBase elemnent)
        {
            if (m_activeControl != null)
                m_activeControl.UpdateElement();
            // The cast throws InvalidCastException if formType does not derive from
            // JalsafenControl.
            JalsafenControl newForm = (JalsafenControl)Activator.CreateInstance(formType);
            try
            {
                if (m_activeControl != null)
                {
                    m_activeControl.OnAskForRecalc -= new JalsafenControl.DoRecalcDelegate(m_activeControl_OnAskForRecalc);
                    m_activeControl.OnAskForSaveState -= new JalsafenControl.SaveStateDelegate(m_activeControl_OnAskForSaveState);
                    if (formType == typeof(UCTraffic))
                        (m_activeControl as UCTraffic).OnChangeTrafficType -= new UCTraffic.TrafficDelegate(m_activeControl_OnChangeTrafficType);
                    if (formType == typeof(UCSubstretch))
                        (m_activeControl as UCSubstretch).OnChangePlatformType -= new UCSubstretch.SubstretchDelegate(m_activeControl_OnChangePlatformType);
                }
            }
            catch
            { }
            m_activeControl = newForm;
            m_activeControl.OnAskForRecalc += new JalsafenControl.DoRecalcDelegate(m_activeControl_OnAskForRecalc);
            m_activeControl.OnAskForSaveState += new JalsafenControl.SaveStateDelegate(m_activeControl_OnAskForSaveState);
            if (formType == typeof(UCTraffic))
                (m_activeControl as UCTraffic).OnChangeTrafficType += new UCTraffic.TrafficDelegate(m_activeControl_OnChangeTrafficType);
            if (formType == typeof(UCSubstretch))
                (m_activeControl as UCSubstretch).OnChangePlatformType += new UCSubstretch.SubstretchDelegate(m_activeControl_OnChangePlatformType);
            // m_activeData is set before InitializeData so that event handlers fired during
            // binding see the new element.
            m_activeData = elemnent;
            newForm.InitializeData(m_activeData);
            return newForm;
        }
        /// <summary>
        /// Records an undo state under the operation text the control supplies.
        /// </summary>
        private void m_activeControl_OnAskForSaveState(object sender, JalsafenControl.SaveStateEventArgs e)
        {
            SaveState(e.Operation);
        }
        private void m_activeControl_OnAskForRecalc(object sender, JalsafenControl.RecalcEventArgs e)
        {
            // Tells the control whether Recalc ran. It is false with no project or when Update
            // returned false.
            e.RecalcExecuted = Recalc();
        }
        #endregion

        #region Manejo de ficheros

        /// <summary>
        /// Index is the 1-based number shown in the recent-files menu, minus one.
        /// </summary>
        public string RecentFiles(int index)
        {
            return m_ioManager.RecentFiles[index];
        }
        public int RecentFilesCount()
        {
            return m_ioManager.RecentFiles.Count;
        }
        /// <summary>
        /// Abre un documento JALSAFEN
        /// </summary>
        /// <param name="fullfilename">Nombre de fichero completo</param>
        public void LoadDocument(string fullfilename)
        {
            if (CloseProject() == DialogResult.Cancel)
                return;

            CompleteProject w_doc = m_ioManager.GetCompleteProject(fullfilename);
            m_manager.LoadProject(w_doc.Project, null);
            
            //Ahora comprobamos si hay un estado de proyecto en el fichero
            m_displayState = w_doc.DisplayMemento;
            UpdateUndoRedoButtons();
            m_documentTree.ReloadProject();
            Recalc();
        }
        /// <summary>
        /// Differs from LoadDocument in three ways: the project is dated today, the recent-project
        /// entry is reset, and the display starts from an empty memento instead of one read from
        /// the file.
        /// </summary>
        public void LoadTemplate(string fullfilename)
        {
            if (CloseProject() == DialogResult.Cancel)
                return;

            CompleteProject w_doc = m_ioManager.GetTemplate(fullfilename);
            m_manager.LoadProject(w_doc.Project, null);
            
            m_manager.Project.Date = DateTime.Today;
            m_ioManager.ResetRecentProject();
            m_displayState = new DisplayStateMemento(0, null);
            UpdateUndoRedoButtons();
            m_documentTree.ReloadProject();
            Recalc();
        }
        /// <summary>
        /// Cierra el proyecto actual
        /// </summary>
        /// <returns></returns>
        public DialogResult CloseProject()
        {
            
            DialogResult result = DialogResult.Yes;
            if (GetCurrentProject() == null)
                return DialogResult.No;
           
            //Guarda el estado actual para poder ganar el último cambio
            SaveState("Cerrar proyecto");

            if (m_manager.StateManager.ElementChangedFlag)
            {
                result = MessageBox.Show("¿Desea guardar los cambios efectuados en " + GetCurrentProject().ProjectName + "?.",
                    "Guardar cambios", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                if (result == DialogResult.Cancel)
                    return DialogResult.Cancel;
                if (result == DialogResult.Yes)
                    //Si había algún cambio en el proyecto hay que almacenarlo
                    if (!SaveProjectToFile())
                        return DialogResult.Cancel;
            }
            //Cerrar ahora el proyecto
            m_manager.CloseProject();
            //Y actualizar el estado de mensajes recientes
            m_ioManager.ResetRecentProject();
            // Each load or new-project path sets a new memento before a project is shown again.
            m_displayState = null;
            UpdateUndoRedoButtons();
            m_documentTree.ReloadProject();
            if (ChangeStatus!=null)
                ChangeStatus(this, new JalsafenStatusEventArgs(false,false));
            return result;
        }
        /// <summary>
        /// After closing, the dialog picks the source: a blank asphalt or concrete project built by
        /// Manager, a default project read by IOManager, or a custom template file. NoSelection
        /// returns without creating anything, which leaves no project open. The remaining steps
        /// match LoadTemplate.
        /// </summary>
        public void NewProject()
        {
            if (CloseProject() == DialogResult.Cancel)
                return;
            FrmNewProject w_frmNew = new FrmNewProject(TemplatesDirectory);
            if (DialogResult.OK == w_frmNew.ShowDialog())
            {
                switch (w_frmNew.Selection)
                {
                    case FrmNewProject.TemplateSelection.NoSelection:
                        return;
                    case FrmNewProject.TemplateSelection.BlankAsphalt: //Proyecto con firme flexible y tráfico lineal
                        m_manager.NewProject(PavementType.Asphalt);
                        break;
                    case FrmNewProject.TemplateSelection.BlankConcrete: //Proyecto con firme rígido y tráfico sin cálculo
                        m_manager.NewProject(PavementType.Concrete);
                        break;
                    case FrmNewProject.TemplateSelection.DefaultAsphalt:
                        CompleteProject w_docDefaultAsph = m_ioManager.GetDefaultProject(PavementType.Asphalt);
                        m_manager.LoadProject(w_docDefaultAsph.Project, null);
                        break;
                    case FrmNewProject.TemplateSelection.DefaultConcrete: 
                        CompleteProject w_docDefaultConc = m_ioManager.GetDefaultProject(PavementType.Concrete);
                        m_manager.LoadProject(w_docDefaultConc.Project, null);
                        break;
                    case FrmNewProject.TemplateSelection.Custom:
                        CompleteProject w_docDefault = m_ioManager.GetTemplate(w_frmNew.FullFileName);
                        m_manager.LoadProject(w_docDefault.Project, null);
                        break;
                }
                m_manager.Project.Date = DateTime.Today;
                m_ioManager.ResetRecentProject();
                m_displayState = new DisplayStateMemento(0, null);
                UpdateUndoRedoButtons();
                m_documentTree.ReloadProject();
                Recalc();
            }
        }
        /// <summary>
        /// Guardar el proyecto en el mismo fichero en el que se guardó la última vez
        /// </summary>
        public bool SaveProjectToFile()
        {
            if (GetCurrentProject() == null)
                return false;
            //Antes de salvar, guarda el estado actual del datatree.
            SaveState("Salvar proyecto");
            bool w_act =  m_ioManager.SaveProject(new CompleteProject(GetCurrentProject(), DisplayState));
            if (w_act)
                m_manager.ResetChangesFlag();
            return w_act;
        }
        /// <summary>
        /// Guarda el proyecto a fichero
        /// </summary>
        /// <param name="fullfilename">Nombre completo de fichero</param>
        public bool SaveProjectToFile(string fullfilename)
        {
            if (GetCurrentProject() == null)
                return false;
            //Antes de salvar, guarda el estado actual del datatree.
            SaveState("Salvar proyecto");
            bool w_act = m_ioManager.SaveAsProject(fullfilename,new CompleteProject(GetCurrentProject(),DisplayState));
            if (w_act)
                m_manager.ResetChangesFlag();
            return w_act;
        }
        /// <summary>
        /// Guarda el proyecto como una plantilla
        /// </summary>
        /// <param name="fullfilename">Nombre de fichero donde se guardará</param>
        public bool SaveProjectAsTemplate(string fullfilename)
        {
            if (GetCurrentProject() == null)
                return false;
            //Antes de salvar, guarda el estado actual del datatree.
            SaveState("Guardar como plantilla");
            bool w_act = m_ioManager.SaveAsTemplate(fullfilename, new CompleteProject(GetCurrentProject(), DisplayState));
            if (w_act)
                m_manager.ResetChangesFlag();
            return w_act;
        }
        #endregion

        #region Estado del Display Manager
        public void UpdateInterface()
        {           
            if(m_activeControl!=null)
                m_activeControl.UpdateInterface();
        }
        /// <summary>
        /// Does nothing when no element is active. m_bSavingChanges blocks a nested call made while
        /// m_manager.SaveState is running; such a call only writes a trace and returns. The tree
        /// layout is captured into the memento before Manager stores it with the operation text.
        /// </summary>
        public void SaveState(string operation)
        {
            if (m_activeData == null)
                return;
            if (m_bSavingChanges)
            {
                Trace.WriteLine("   ATENCION!!!");
                Trace.WriteLine("   Intento de almacenar estado mientras se está salvando el estado");
                Trace.WriteLine("   Operación: " + operation);
                return;
            }
            m_bSavingChanges = true;
            m_displayState.SaveTreeStatus(m_documentTree.TreeViewObject);
            m_manager.SaveState(operation, m_displayState);
            m_bSavingChanges = false;
        }
        /// <summary>
        /// Pushes the active control's pending edits into its element and refreshes the memento's
        /// tree status, without recording an undo state.
        /// </summary>
        public void SaveChanges()
        {
            if(m_activeControl!=null)
                m_activeControl.UpdateElement();
            m_displayState.SaveTreeStatus(m_documentTree.TreeViewObject);
        }
        #endregion

        #region Creacion y configuración del árbol
        /// <summary>
        /// Disposes whatever the container held, from last to first, because disposing a WinForms
        /// control removes it from its parent's collection and a forward loop would skip items.
        /// Layout is suspended around the swap.
        /// </summary>
        public void CreateNavigationPanel(SplitterPanel contenedor)
        {
            m_navigationPanel = new UCNavigationPanel(this);
            contenedor.SuspendLayout();
            //Aux
            if (contenedor.Controls.Count > 0)
            {
                for (int i = contenedor.Controls.Count - 1; i >= 0; i--)
                    contenedor.Controls[i].Dispose();
                contenedor.Controls.Clear();
            }
            contenedor.Controls.Add(m_navigationPanel);
            m_navigationPanel.Dock = DockStyle.Fill;
            m_navigationPanel.Location = new System.Drawing.Point(0, 0);
            m_navigationPanel.Name = "navigationpanelMain";
            m_navigationPanel.Size = new System.Drawing.Size(590, 520);
            m_navigationPanel.TabIndex = 1;
            m_navigationPanel.Title = "";
            contenedor.ResumeLayout(false);
        }

        /// <summary>
        /// The tree gets this instance so it can call back into the manager. The container is
        /// emptied the same way as in CreateNavigationPanel.
        /// </summary>
        public void CreateTreeControl(SplitterPanel contenedor)
        {
            m_documentTree = new UCDocumentTree(this);
            contenedor.SuspendLayout();
            //Aux
            if(contenedor.Controls.Count>0)
            {
                for (int i = contenedor.Controls.Count - 1; i >= 0; i--)
                    contenedor.Controls[i].Dispose();
                contenedor.Controls.Clear();    
            }
            contenedor.Controls.Add(m_documentTree);
            m_documentTree.Dock = DockStyle.Fill;
            m_documentTree.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_documentTree.Location = new System.Drawing.Point(0, 0);
            m_documentTree.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            m_documentTree.Name = "documenttreeMain";
            m_documentTree.Size = new System.Drawing.Size(205, 520);
            m_documentTree.TabIndex = 0;
            m_documentTree.Title = string.Empty;
            contenedor.ResumeLayout(false);
        }
        public void SetProjectsDirectory(string path)
        {
            m_ioManager.SetProjectsDirectory(path);
        }
        public void SetTemplatesDirectory(string path)
        {
            m_ioManager.SetTemplatesDirectory(path);
        }
        #endregion
        /// <summary>
        /// Si el argumento es true, muestra todos los errores de todo el proyecto eiinicia
        /// la recarga de la tabla.
        /// </summary>
        /// <param name="projectmode">Si es false, muestra los errores relacionados 
        /// con el elemento seleccionado</param>
        /// <param name="loadgridview">Pasar true para inicializar la tabla despues de establecer el estado</param>
        public void SetErrorsMode(bool projectmode, bool loadgridview)
        {
            // Nothing happens when the mode is unchanged, so loadgridview only has an effect on a
            // real switch.
            if (m_bShowAllErrors != projectmode)
            {
                m_bShowAllErrors = projectmode;
                if (loadgridview)
                    LoadGridViewErrors();
            }
        }
        /// <summary>
        /// Carga un control dependiendo del tipo del parámetro
        /// </summary>
        /// <param name="elemnent">Tipo de dato del elemento seleccionado del árbol</param>
        public void LoadJalsafenControl(ProjectElementBase elemnent, bool saveTreeStatus)
        {
            //nulo, mostrar control en blanco y limpiar
            if (elemnent == null)
            {
                m_navigationPanel.Title = "";
                m_navigationPanel.SetControl(null);
                LoadGridViewErrors();
                // "null" is the task key used when nothing is selected, the same key InitTask
                // uses.
                m_taskManager.DoShowTask("null",this);
                return;        
            }

            Type formType = null;
            Type elementType = elemnent.GetType();//Del tipo cargado...
            if (IsTypeOrInherited(elementType, typeof(Project)))
                formType = typeof(UCProject);
            else if (IsTypeOrInherited(elementType, typeof(Stretch)))
                formType = typeof(UCStretch);
            else if (IsTypeOrInherited(elementType, typeof(Substretch))) 
                formType = typeof(UCSubstretch); //soil uno y dos
            else if (IsTypeOrInherited(elementType, typeof(Traffic))) 
                formType = typeof(UCTraffic); //soil uno y dos (si es que el tiene camiones!!!
            else if (IsTypeOrInherited(elementType, typeof(SubstretchSection))) 
                formType = typeof(UCFoundationSection); //Soil uno y dos
            else if (IsTypeOrInherited(elementType, typeof(AsphaltPavement)))
                formType = typeof(UCAsphaltSection); //Soil uno y dos
            else if (IsTypeOrInherited(elementType, typeof(ConcretePavement)))
                formType = typeof(UCConcretePavement); //Soil uno y dos

            if (formType != null)
            {
                m_taskManager.DoShowTask(formType.Name,this);
                m_navigationPanel.Title = elemnent.Path;
                m_navigationPanel.SetControl(CreateForm(formType, elemnent));
                if(ShowAllErrors==false)
                    LoadGridViewErrors();
                if (ChangeStatus!=null)
                    ChangeStatus(this, new JalsafenStatusEventArgs(true, elemnent.HasCalcData)); //calcData==hasData
            }
            if(saveTreeStatus)
                m_displayState.SaveTreeStatus(m_documentTree.TreeViewObject);
        }
        /// <summary>
        /// Recalcula el proyecto
        /// </summary>
        /// <returns>Devuelve false si no hay proyecto o el cálculo no se ha completado</returns>
        internal bool Recalc()
        {
            if (m_manager.Project == null)
                return false;

            bool w_resp;
            try
            { 
                w_resp = m_manager.Project.Update(); 
            }
            catch(Exception) 
            { 
                w_resp = true; 
            }

            if (w_resp)
            {
                if (m_activeControl != null)
                {
                    m_activeControl.AfterRecalc();
                }
                LoadGridViewErrors();
                if (m_documentTree != null)
                    m_documentTree.ReloadIcons();
                return true;
            }
            return false;
        }
        /// <summary>
        /// Añade un hijo a la padre proyecto especificado
        /// </summary>
        /// <param name="projectElementBase">Padre</param>
        internal void AddChild(ProjectElementBase projectElementBase)
        {
            ProjectElementBase child = projectElementBase.AddChild();
            m_documentTree.OnAddElement(projectElementBase, child);
            m_documentTree.SelectElement(child);//Es seguro
            Recalc();
            SaveState("Añadir " + child.Name + " a " + projectElementBase.Name);
        }
        /// <summary>
        /// Borra un hijo
        /// </summary>
        /// <param name="child">Hijo a borrar</param>
        /// <param name="parent">Proyecto padre</param>
        internal void DeleteChild(ProjectElementBase child, ProjectElementBase parent)
        {
            parent.DeleteChild(child);
            m_documentTree.OnRemoveElement(child);
            m_documentTree.SelectElement(parent);//Es seguro
            LoadGridViewErrors();
            Recalc();
            SaveState("Borrar " + child.Name + " en " + parent.Name);
        }
        /// <summary>
        /// Sube un hijo 
        /// </summary>
        /// <param name="child">Hijo a subir</param>
        /// <param name="parent">Padre del hijo</param>
        internal void UpChild(ProjectElementBase child, ProjectElementBase parent)
        {
            m_activeControl.UpdateElement();
            parent.UpChild(child);
            m_activeControl.UpdateInterfaceFields();
            m_documentTree.OnUpElement(child);
            m_documentTree.SelectElement(child);//Es seguro
            Recalc();
            SaveState("Subir " + child.Name + " en " + parent.Name);
        }
        /// <summary>
        /// Bajar  un hijo
        /// </summary>
        /// <param name="child">Hijo a bajar</param>
        /// <param name="parent">Padre</param>
        internal void DownChild(ProjectElementBase child, ProjectElementBase parent)
        {
            m_activeControl.UpdateElement();
            parent.DownChild(child);
            m_activeControl.UpdateInterfaceFields();
            m_documentTree.OnDownChild(child);
            m_documentTree.SelectElement(child);//Es seguro
            Recalc();
            SaveState("Bajar " + child.Name + " en " + parent.Name);
        }
        /// <summary>
        /// Duplica un hijo.
        /// </summary>
        /// <param name="child">Hijo a duplicar</param>
        /// <param name="parent">Proyecto padre</param>
        internal void DuplicateChild(ProjectElementBase child, ProjectElementBase parent)
        {
            ProjectElementBase result = parent.DuplicateChild(child);
            m_documentTree.OnAddElement(parent, result);
            m_documentTree.SelectElement(result);
            Recalc();
            SaveState("Duplicar " + child.Name);
        }

        /// <summary>
        /// Shows the same "null" task used when no element is selected.
        /// </summary>
        internal void InitTask()
        {
            m_taskManager.DoShowTask("null",this);
        }
    }
}
