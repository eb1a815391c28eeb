/*
 * Drives the main window of a layered-pavement project editor. A DisplayManager built in the
 * constructor owns the project, the navigation tree, the error grid, the undo/redo history and the
 * recent-files list, and this form mostly forwards menu and toolbar clicks to it. DisplayManager
 * reports back through its ChangeStatus event, which enables or disables the save and report
 * commands, while each file action reports its outcome through StatusBarWrite. Window layout,
 * default layer values and the error-list mode are read from Settings in FrmMain_Load and written
 * back in SaveSettings, which runs only when FrmMain_FormClosing has closed the project without
 * error.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;

using ObdeRix;
using ObdeRix.Base;
using TALVINOR.Properties;
using WELDAVIK.Windows.Deployment;
using System.Runtime.InteropServices;

namespace TALVINOR
{
    [DesignerCategory("form")]
    public partial class FrmMain : WELDAVIK.Windows.Controls.FrmCustomBorder.LonghornForm
    {
        /// <summary>
        /// Win32 mouse-capture functions imported from user32.dll; SetCapture returns the handle of
        /// the window that held the capture before the call.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SetCapture(IntPtr hWnd);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr ReleaseCapture();
        /// <summary>
        /// Outcomes that StatusBarWrite turns into a status-bar message and, for some of them, a
        /// new window title; FrmOptions also hands one of these values back through
        /// NotifyStatusEventArgs.Action.
        /// </summary>
        public enum StatusBarAction
        {
            Clear,
            ProjectsDirectoryChanged,
            TemplatesDirectoryChanged,
            ProjectCreated,
            ProjectOKLoaded,
            ProjectNOTLoaded,
            ProjectClosed,
            ProjectOKSaved,
            ProjectNOTSaved,
            TemplateOKSaved,
            TemplateNOTSaved,
        }

        /// <summary>
        /// Window title with no project open; it is the same text the designer sets, and
        /// StatusBarWrite appends " - [full path]" after a load or a save under a new name.
        /// </summary>
        private const string c_sTitleBase = "I C A F I R - 2 0 0 6";
        /// <summary>
        /// Created once in the constructor and used by nearly every handler, so it is never null
        /// once construction has finished.
        /// </summary>
        private DisplayManager m_displaymng;
        /// <summary>
        /// File named by the first command-line argument, or string.Empty when there is none;
        /// FrmMain_Load checks it against string.Empty.
        /// </summary>
        private string m_sArgFilename;
        //
        //              Constructores
        //
        #region Constructores
        public FrmMain(string[] args)
        {
            InitializeComponent();

            // These three buttons are visible in the designer layout, so they are hidden here;
            // their click handlers at the end of the class stay wired to them.
            tbbCalc.Visible = false;
            tbbStates.Visible = false;
            tbbSimulate.Visible = false;

            // The grid, the undo/redo split buttons and the recent-files menu item go to
            // DisplayManager for it to fill, with State_Click and RecentFiles_Click as the
            // handlers for the drop-down items it creates.
            m_displaymng = new DisplayManager(dgridErrors, tbbUndoCmd, tbbRedoCmd, new EventHandler(State_Click), mitemRecentFiles, new EventHandler(RecentFiles_Click));
            // Subscribed before the panels are built and InitTask runs, so any status change
            // raised during those calls already reaches the menus and toolbar.
            m_displaymng.ChangeStatus += new ChangeJalsafenStatus(m_displaymng_ChangeStatus);
            this.SuspendLayout();

            // splitContainer1 holds the tree on the left and the navigation panel on the right.
            m_displaymng.CreateNavigationPanel(splitContainer1.Panel2);
            m_displaymng.CreateTreeControl(splitContainer1.Panel1);
            // The designer leaves the help control's TaskManager null; it can only be set now that
            // DisplayManager exists.
            ucContextHelp.TaskManager = m_displaymng.TaskManager;

            m_displaymng.InitTask();
            this.ResumeLayout(false);

            // Only args[0] is used; any further arguments are ignored.
            if (args.Length>0)
                m_sArgFilename = args[0];
            else
                m_sArgFilename = string.Empty;
        }
        #endregion

        //
        //              Manejadores de eventos
        //
        #region Manejadores de eventos
        private void FrmMain_Load(object sender, EventArgs e)
        {
            //Cargar configuración
            this.Size = Settings.Default.Size;
            this.Location = Settings.Default.StartPosition;
            // Runs after the saved size and location are applied but before WindowState, so it
            // adjusts the restored bounds rather than a maximized window.
            WELDAVIK.SystemUtils.Screen.Forms.AdjustInWorkingArea(this);

            this.WindowState = Settings.Default.WindowState;
            // Setting tbbHelp.Checked here can raise CheckStateChanged, which goes through
            // ToggleTaskPannel and back into UpdateTaskPannel; the setting then already matches
            // the button, so the second pass changes nothing and the loop stops.
            UpdateTaskPannel();
            
            splitContainer1.SplitterDistance = Settings.Default.Splitter1Distance;
            splitContainerMain.SplitterDistance = Settings.Default.SplitterMainDistance;
            // Twenty-one values in three groups of seven: materials, then thicknesses, then CBR
            // values, each group in the same layer order; the argument order must match the
            // parameter order, and SaveSettings writes the same values back.
            JalsafenSettings.Instance.SetDefaultLayers(
                Settings.Default.DefaultPavementMaterial,
                Settings.Default.DefaultEmbankmentCoreMaterial,
                Settings.Default.DefaultBaseMaterial,
                Settings.Default.DefaultGroundMaterial,
                Settings.Default.DefaultGroundEnhacementMaterial,
                Settings.Default.DefaultConcretetMaterial,
                Settings.Default.DefaultConcreteBaseMaterial,
                Settings.Default.DefaultPavementThickness,
                Settings.Default.DefaultEmbankmentCoreThickness,
                Settings.Default.DefaultBaseThickness,
                Settings.Default.DefaultGroundThickness, 
                Settings.Default.DefaultGroundEnhacementThickness,
                Settings.Default.DefaultConcreteThickness,
                Settings.Default.DefaultConcreteBaseThickness,
                Settings.Default.DefaultPavementCBR,
                Settings.Default.DefaultEmbankmentCoreCBR,
                Settings.Default.DefaultBaseCBR,
                Settings.Default.DefaultGroundCBR,
                Settings.Default.DefaultGroundEnhacementCBR,
                Settings.Default.DefaultConcreteCBR,
                Settings.Default.DefaultConcreteBaseCBR);
            JalsafenSettings.Instance.RecalculateKP = Settings.Default.RecalculateKP;

            m_displaymng.SetErrorsMode(Settings.Default.ShowAllErrors,false);
            // The designer leaves this button unchecked, so checking it here raises
            // CheckStateChanged, and that handler calls SetErrorsMode again with true as its
            // second argument.
            tbbListErrorMode.CheckState = m_displaymng.ShowAllErrors?CheckState.Checked:CheckState.Unchecked;
            // Called directly because, when the saved mode is unchecked, no state change occurs
            // and the button would keep its designer image and text.
            UpdateTbbListErrorImageAndText();

            // For this action StatusBarWrite ignores the text argument and writes a fixed message.
            StatusBarWrite(StatusBarAction.ProjectsDirectoryChanged,m_displaymng.ProjectsDirectory.FullName);

            // The command-line file is opened last, so the default layers and error mode are
            // already in place when it loads.
            if (m_sArgFilename!=string.Empty)
            {
                LoadDirectProject(m_sArgFilename);
            }
        }

        /// <summary>
        /// The calculation report controls follow CanShowSectionCalcReport. The nine other
        /// controls, covering reports, close and the three save commands, follow ProjectLoaded
        /// through one chained assignment. The designer starts all of them disabled.
        /// </summary>
        private void m_displaymng_ChangeStatus(object sender, JalsafenStatusEventArgs args)
        {
            mitemCalcResultReport.Enabled = bttCalcReport.Enabled = args.CanShowSectionCalcReport;
            mitemProjectReport.Enabled = mitemWorkReport.Enabled = bttJalsafenReport.Enabled = bttMainReport.Enabled = mitemClose.Enabled = mitemSave.Enabled = mitemSaveAs.Enabled = mitemSaveAsTemplate.Enabled = tbbSave.Enabled = args.ProjectLoaded;
        }

        private void SaveSettings()
        {
            Settings.Default.WindowState = this.WindowState;
            // When maximized or minimized, Size and Location do not hold the normal window, so
            // RestoreBounds is stored instead. This way the next FrmMain_Load restores a
            // normal-sized window and then reapplies WindowState.
            if (this.WindowState == FormWindowState.Normal)
            {
                Settings.Default.Size = this.Size;
                Settings.Default.StartPosition = this.Location;
            }
            else
            {
                Settings.Default.Size = this.RestoreBounds.Size;
                Settings.Default.StartPosition = this.RestoreBounds.Location;
            }

            Settings.Default.Splitter1Distance = splitContainer1.SplitterDistance;
            Settings.Default.SplitterMainDistance = splitContainerMain.SplitterDistance;

            // Mirrors the SetDefaultLayers call in FrmMain_Load property by property, so changes
            // to the defaults made during the session persist.
            Settings.Default.DefaultPavementMaterial = JalsafenSettings.Instance.PavementMaterial;
            Settings.Default.DefaultEmbankmentCoreMaterial = JalsafenSettings.Instance.EmbankmentCoreMaterial;
            Settings.Default.DefaultBaseMaterial = JalsafenSettings.Instance.BaseMaterial;
            Settings.Default.DefaultGroundEnhacementMaterial = JalsafenSettings.Instance.GroundEnhacementMaterial;
            Settings.Default.DefaultGroundMaterial = JalsafenSettings.Instance.GroundMaterial;
            Settings.Default.DefaultConcretetMaterial = JalsafenSettings.Instance.ConcretePavementMaterial;
            Settings.Default.DefaultConcreteBaseMaterial = JalsafenSettings.Instance.FirstBaseConcretePavementMaterial;
            Settings.Default.DefaultPavementThickness = JalsafenSettings.Instance.PavementThickness;
            Settings.Default.DefaultEmbankmentCoreThickness = JalsafenSettings.Instance.EmbankmentCoreThickness;
            Settings.Default.DefaultBaseThickness = JalsafenSettings.Instance.BaseThickness;
            Settings.Default.DefaultGroundEnhacementThickness = JalsafenSettings.Instance.GroundEnhacementThickness;
            Settings.Default.DefaultGroundThickness = JalsafenSettings.Instance.GroundThickness;
            Settings.Default.DefaultConcreteThickness = JalsafenSettings.Instance.ConcreteThickness;
            Settings.Default.DefaultConcreteBaseThickness = JalsafenSettings.Instance.FirstBaseConcretePavementThickness;
            Settings.Default.DefaultPavementCBR = JalsafenSettings.Instance.PavementCBR;
            Settings.Default.DefaultEmbankmentCoreCBR = JalsafenSettings.Instance.EmbankmentCoreCBR;
            Settings.Default.DefaultBaseCBR = JalsafenSettings.Instance.BaseCBR;
            Settings.Default.DefaultGroundEnhacementCBR = JalsafenSettings.Instance.GroundEnhacementCBR;
            Settings.Default.DefaultGroundCBR = JalsafenSettings.Instance.GroundCBR;
            Settings.Default.DefaultConcreteCBR = JalsafenSettings.Instance.ConcreteCBR;
            Settings.Default.DefaultConcreteBaseCBR = JalsafenSettings.Instance.FirstBaseConcretePavementCBR;
            Settings.Default.RecalculateKP = JalsafenSettings.Instance.RecalculateKP;
            Settings.Default.ProjectsDirectoryPath = m_displaymng.ProjectsDirectory.FullName;
            Settings.Default.TemplatesDirectoryPath = m_displaymng.TemplatesDirectory.FullName;
            Settings.Default.ShowAllErrors = m_displaymng.ShowAllErrors;
            
            // The only place the settings are written to disk; a closing that fails or is ignored
            // saves nothing.
            Settings.Default.Save();
        }

        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            string errorMsg = "";
            // When closing the project throws, the closing is cancelled first and the user then
            // picks Abort, Retry or Ignore.
            if (!ExitActions(ref errorMsg))
            {
                e.Cancel = true;
                // Button2 of AbortRetryIgnore is Retry, so pressing Enter retries.
                DialogResult ans = MessageBox.Show("Se ha producido un error cerrando la aplicación.\n\n" + errorMsg, "Cierre de Jalsafen 2006", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2);
                // Abort leaves e.Cancel set, so the window stays open with the project still
                // loaded.
                if (ans == DialogResult.Abort)
                    return;
                if (ans == DialogResult.Ignore)
                {
                    // The handler is detached first, so the closing raised by Application.Exit
                    // neither retries ExitActions nor calls SaveSettings.
                    this.FormClosing -= new FormClosingEventHandler(FrmMain_FormClosing);
                    Application.Exit();
                    return;
                }
                //reintentar
                this.Close(); 
                return;
            }
            // Reached only when ExitActions succeeded, so settings are saved after the project is
            // closed.
            SaveSettings();
        }

        private void State_Click(object sender, EventArgs e)
        {
            ToolStripDropDownItem item = sender as ToolStripDropDownItem;
            // Tag is treated as a zero-based position in the drop-down, so an item tagged 2 passes
            // 3, meaning three steps, to Undo or Redo.
            if (item.Tag != null && item.Tag is int)
            {
                int stateIndex = (int)item.Tag;
                // One handler serves both split buttons; the owning drop-down tells which history
                // the item came from.
                if (item.Owner == tbbUndoCmd.DropDown)
                    m_displaymng.Undo(stateIndex + 1);
                if (item.Owner == tbbRedoCmd.DropDown)
                    m_displaymng.Redo(stateIndex + 1);
            }
        }

        private void RecentFiles_Click(object sender, EventArgs e)
        {
            // The menu text shows only the position and the file name; the full path is in Tag.
            LoadDirectProject((sender as ToolStripMenuItem).Tag as string);
        }

        private void newToolStripButton_Click(object sender, EventArgs e)
        {
            NewProject();
        }

        private void tbbUndoCmd_ButtonClick(object sender, EventArgs e)
        {
            Undo();
        }

        private void tbbRedoCmd_ButtonClick(object sender, EventArgs e)
        {
            Redo();
        }

        private void saveToolStripButton_Click(object sender, EventArgs e)
        {
            SaveProject();
        }

        private void openToolStripButton_Click(object sender, EventArgs e)
        {
            LoadProject();
        }

        private void helpToolStripButton_Click(object sender, EventArgs e)
        {
            ShowAbout();
        }

        private void bttMainReport_Click(object sender, EventArgs e)
        {
            ShowWorkReport();
        }

        private void bttCalcReport_Click(object sender, EventArgs e)
        {
            ShowCalcResultReport();
        }

        private void bttJalsafenReport_Click(object sender, EventArgs e)
        {
            ShowJalsafenReport();
        }

        /// <summary>
        /// The image and text update first, then the new mode goes to DisplayManager; this also
        /// runs when code, not the user, changes the check state.
        /// </summary>
        private void tbbListErrorMode_CheckStateChanged(object sender, EventArgs e)
        {
            UpdateTbbListErrorImageAndText();
            m_displaymng.SetErrorsMode(tbbListErrorMode.CheckState == CheckState.Checked,true);
        }

        private void tbbHelp_CheckStateChanged(object sender, EventArgs e)
        {
            ToggleTaskPannel();
        }

        private void mitemNew_Click(object sender, EventArgs e)
        {
            NewProject();
        }

        private void mitemOpen_Click(object sender, EventArgs e)
        {
            LoadProject();
        }

        private void mitemClose_Click(object sender, EventArgs e)
        {
            CloseProject();
        }
 
        private void mitemSaveAs_Click(object sender, EventArgs e)
        {
            SaveProjectAs();
        }

        private void mitemSaveAsTemplate_Click(object sender, EventArgs e)
        {
            SaveAsTemplate();
        }
        private void mitemSave_Click(object sender, EventArgs e)
        {
            SaveProject();
        }

        private void mitemExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void mitemRedo_Click(object sender, EventArgs e)
        {
            Redo();
        }

        private void mitemUndo_Click(object sender, EventArgs e)
        {
            Undo();
        }

        private void mitemAbout_Click(object sender, EventArgs e)
        {
            ShowAbout();
        }

        private void mitemHelpContents_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, Resources.sHelpFile);
        }

        /// <summary>
        /// Any exception from ActivateForm is swallowed, so a failed update check shows nothing to
        /// the user.
        /// </summary>
        private void mitemUpdates_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.updatesNotifier1.ActivateForm();
            }
            catch
            {
                //ignoramos el error
            }
        }

        private void mitemHelpMaterials_Click(object sender, EventArgs e)
        {
            ShowInfoMaterials();
        }

        private void mitemCalcResultReport_Click(object sender, EventArgs e)
        {
            ShowCalcResultReport();
        }

        private void mitemWorkReport_Click(object sender, EventArgs e)
        {
            ShowWorkReport();
        }

        private void mitemProjectReport_Click(object sender, EventArgs e)
        {
            ShowJalsafenReport();
        }

        private void mitemOptions_Click(object sender, EventArgs e)
        {
            // A new options dialog is built on each click and shares this form's DisplayManager.
            FrmOptions form = new FrmOptions(this.m_displaymng);
            form.ShowAllErrors = m_displaymng.ShowAllErrors;
            form.OnChangeDirectory += new FrmOptions.NotifyStatusDelegate(frmOptions_OnChangeDirectory);
            if( form.ShowDialog()==DialogResult.OK)
            {
                // If this changes the check state, the CheckStateChanged handler also calls
                // SetErrorsMode, before the explicit call below.
                tbbListErrorMode.CheckState = form.ShowAllErrors ? CheckState.Checked : CheckState.Unchecked;
                UpdateTbbListErrorImageAndText();
                m_displaymng.SetErrorsMode(form.ShowAllErrors,true);
                m_displaymng.UpdateInterface();
            }
            // The handler is attached only while the dialog is open; directory changes reach the
            // status bar even when the dialog is cancelled.
            form.OnChangeDirectory -= new FrmOptions.NotifyStatusDelegate(frmOptions_OnChangeDirectory);
        }

        void frmOptions_OnChangeDirectory(object sender, FrmOptions.NotifyStatusEventArgs e)
        {
            StatusBarWrite(e.Action, e.Text);
        }

        private void dgridErrors_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 is the column header row.
            if (e.RowIndex < 0)
                return;
            if (e.ColumnIndex != dgridErrors.Columns["SeeHelp"].Index)
            {
                // Columns are found by Name, not by position, because the user may reorder them.
                // ColumnId is hidden but still holds the error's Id, and Convert.ToInt32 turns a
                // null cell into 0.
                m_displaymng.FocusActiveDataError(Convert.ToInt32(dgridErrors[dgridErrors.Columns["ColumnId"].Index, e.RowIndex].Value));
                return;
            }
            // Only the visible link column opens help, using the hidden IdHelp column; an empty id
            // does nothing.
            string sHelpId = dgridErrors[dgridErrors.Columns["IdHelp"].Index, e.RowIndex].Value.ToString();
            if (sHelpId != string.Empty)
            {
                m_displaymng.ShowHelp(sHelpId);
            }
        }

        #endregion

        //
        //              Acciones
        //
        private bool ExitActions(ref string errorMsg)
        {
            // With no project open there is nothing to close, so exiting always proceeds.
            if (m_displaymng != null && m_displaymng.GetCurrentProject()!=null)
            {
                try
                {
                    CloseProject();
                    return true;
                }
                catch (Exception e)
                {
                    // The exception message goes back to FrmMain_FormClosing for its dialog.
                    errorMsg = e.Message;
                }
                return false;
            }
            return true;
        }
        
        private void ShowAbout()
        {
            WELDAVIK.Windows.Controls.FrmAboutGTK about = new WELDAVIK.Windows.Controls.FrmAboutGTK();
            about.ShowDialog();
        }

        /// <summary>
        /// The button state is copied into the setting, and the setting then drives the panel
        /// through UpdateTaskPannel.
        /// </summary>
        private void ToggleTaskPannel()
        {
            Settings.Default.ShowTaskPanel = tbbHelp.Checked;
            UpdateTaskPannel();
        }

        private void UpdateTaskPannel()
        {
            // Collapsing Panel2 hides the context-help control while the editor keeps the full
            // width.
            this.splitContainerApp.Panel2Collapsed = !Settings.Default.ShowTaskPanel;
            tbbHelp.Checked = Settings.Default.ShowTaskPanel;
            tbbHelp.ToolTipText = Settings.Default.ShowTaskPanel ? Resources.sHideTaskPannel : Resources.sShowTaskPannel;
        }

        private void ShowInfoMaterials()
        {
            // The text shown is whatever MaterialsFactory.Instance.ToString produces.
            MessageBox.Show(MaterialsFactory.Instance.ToString(), "Materiales", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void Undo()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                m_displaymng.Undo();
            }
            finally
            {
                // The cursor is restored even if Undo throws; the exception still propagates to
                // the menu or toolbar handler.
                Cursor = Cursors.Default;
            }
        }
        private void Redo()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                m_displaymng.Redo();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Checked means the grid lists errors for the whole project; unchecked means only the
        /// selected element.
        /// </summary>
        private void UpdateTbbListErrorImageAndText()
        {
            if (tbbListErrorMode.CheckState == CheckState.Checked)
            {
                tbbListErrorMode.ToolTipText = "Mostrar los errores de todos los elementos del proyecto";
                tbbListErrorMode.Image = Resources.ShowAllErrors;
                tbbListErrorMode.Text = @"Proyecto";
            }
            else
            {
                tbbListErrorMode.ToolTipText = "Mostrar los errores del elemento seleccionado";
                tbbListErrorMode.Image = Resources.ShowElementErrors;
                tbbListErrorMode.Text = @"Elemento";
            }
        }

        private void SaveProject()
        {
            // Pending edits are committed with SaveChanges before any write, as in the other save
            // paths.
            if (m_displaymng.GetCurrentProject() == null)
                return;
            m_displaymng.SaveChanges();
            bool retorno = false;
            try
            {
                Cursor = Cursors.WaitCursor;
                // Saves to the current file; a false result and an exception are treated alike.
                retorno = m_displaymng.SaveProjectToFile();
            }
            catch
            {
                retorno = false;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            // On any failure the user is sent to Save As to pick a file. On success the empty text
            // gives the short "saved" message and leaves the title unchanged.
            if (retorno == false)
            {
                SaveProjectAs();
            }
            else
            {
                StatusBarWrite(StatusBarAction.ProjectOKSaved, string.Empty);
            }
        }
        private void SaveProjectAs()
        {
            m_displaymng.SaveChanges();
            // No null-project check is made here; the command is enabled only while ChangeStatus
            // reports a loaded project.
            saveFileDialog1.InitialDirectory = m_displaymng.ProjectsDirectory.FullName;
            if (DialogResult.OK.Equals(saveFileDialog1.ShowDialog()))
            {
                bool retorno = false;
                try
                {
                    Cursor = Cursors.WaitCursor;
                    retorno = m_displaymng.SaveProjectToFile(saveFileDialog1.FileName);
                    if (retorno)
                        StatusBarWrite(StatusBarAction.ProjectOKSaved, saveFileDialog1.FileName);
                    else
                        StatusBarWrite(StatusBarAction.ProjectNOTSaved, saveFileDialog1.FileName);
                }
                catch
                {
                    StatusBarWrite(StatusBarAction.ProjectNOTSaved, saveFileDialog1.FileName);
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            }
        }

        private void SaveAsTemplate()
        {
            m_displaymng.SaveChanges();
            // Asphalt projects get the .icafirat template type and all others get .icafirct;
            // LoadDirectProject accepts exactly these two extensions as templates.
            if (m_displaymng.GetCurrentProject().PavementType == PavementType.Asphalt)
            {
                saveTemplateDialog.DefaultExt = "icafirat";
                saveTemplateDialog.Filter = "Plantilla de firme bituminoso | *.icafirat";
            }
            else
            {
                saveTemplateDialog.DefaultExt = "*.icafirct";
                saveTemplateDialog.Filter = "Plantilla de hormigón | *.icafirct";
            }
            saveTemplateDialog.InitialDirectory = m_displaymng.TemplatesDirectory.FullName;
            if (DialogResult.OK.Equals(saveTemplateDialog.ShowDialog()))
            {
                bool retorno = false;
                try
                {
                    Cursor = Cursors.WaitCursor;
                    retorno = m_displaymng.SaveProjectAsTemplate(saveTemplateDialog.FileName);
                    if (retorno)
                        StatusBarWrite(StatusBarAction.TemplateOKSaved, saveTemplateDialog.FileName);
                    else
                        StatusBarWrite(StatusBarAction.TemplateNOTSaved, saveTemplateDialog.FileName);
                }
                catch
                {
                    StatusBarWrite(StatusBarAction.TemplateNOTSaved, saveTemplateDialog.FileName);
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            }
        }

        private void LoadProject()
        {
            // DisplayManager shows its own open dialog. OK and Abort update the status bar, while
            // any other result, such as a cancelled dialog, leaves it unchanged.
            DialogResult eResult = m_displaymng.OpenProject();
            switch (eResult)
            {
                case DialogResult.OK:
                    StatusBarWrite(StatusBarAction.ProjectOKLoaded, m_displaymng.FileName);
                    break;
                case DialogResult.Abort:
                    StatusBarWrite(StatusBarAction.ProjectNOTLoaded, m_displaymng.FileName);
                    break;
            }
        }

        private void LoadDirectProject(string fullfilename)
        {
            // The open project is closed before the file is checked, so a missing or unrecognised
            // file still leaves no project open.
            if (m_displaymng.GetCurrentProject() != null)
                CloseProject();

            if (File.Exists(fullfilename))
            {
                string sExt = Path.GetExtension(fullfilename);
                // The extension check is an exact, case-sensitive comparison, so "X.JALSAFEN"
                // matches neither branch and nothing is loaded.
                if (sExt == ".jalsafen")
                {
                    try
                    {
                        Cursor = Cursors.WaitCursor;
                        m_displaymng.LoadDocument(fullfilename);
                        StatusBarWrite(StatusBarAction.ProjectOKLoaded, fullfilename);
                    }
                    catch
                    {
                        StatusBarWrite(StatusBarAction.ProjectNOTLoaded, fullfilename);
                    }
                    finally
                    {
                        Cursor = Cursors.Default;
                    }
                }
                if (sExt == ".icafirat" || sExt == ".icafirct")
                {
                    try
                    {
                        Cursor = Cursors.WaitCursor;
                        m_displaymng.LoadTemplate(fullfilename);
                        // A template yields a new, unsaved project, so the title is reset as for a
                        // new project rather than showing the template path.
                        StatusBarWrite(StatusBarAction.ProjectCreated, string.Empty);
                    }
                    catch
                    {
                        // A failed template load is swallowed and leaves the status bar as it was.
                        ;
                    }
                    finally
                    {
                        Cursor = Cursors.Default;
                    }
                }
            }
            else
            {
                // A missing file is reported with its name minus extension, even though the
                // project was already closed above.
                StatusBarWrite(StatusBarAction.ProjectNOTLoaded, fullfilename);
            }
        }

        /// <summary>
        /// The title is reset because a new project has no file yet.
        /// </summary>
        private void NewProject()
        {
            m_displaymng.NewProject();
            StatusBarWrite(StatusBarAction.ProjectCreated, string.Empty);
        }

        /// <summary>
        /// Also called from ExitActions; an exception from DisplayManager skips the status update
        /// and propagates to the caller.
        /// </summary>
        private void CloseProject()
        {
            m_displaymng.CloseProject();
            StatusBarWrite(StatusBarAction.ProjectClosed, string.Empty);
        }
        private void ShowCalcResultReport()
        {
            m_displaymng.ShowCalcResultReport();
        }

        private void ShowWorkReport()
        {
            m_displaymng.ShowWorkReport();
        }

        private void ShowJalsafenReport()
        {
            m_displaymng.ShowJalsafenReport();
        }

        private void toolStripButton1_Click_1(object sender, EventArgs e)
        {
            // Collapses or expands the help panel directly, without updating the ShowTaskPanel
            // setting or tbbHelp's check state, unlike ToggleTaskPannel.
            splitContainerApp.Panel2Collapsed = !splitContainerApp.Panel2Collapsed;
        }

        private void StatusBarWrite(StatusBarAction action,string text)
        {
            // The label is overwritten on every call, so only the most recent message is visible;
            // ProjectClosed appends nothing and so clears it.
            StringBuilder sb = new StringBuilder();
            switch (action)
            {
                case StatusBarAction.ProjectOKLoaded:
                    // "hh" is the 12-hour format, so 14:05 appears as "[02:05]".
                    sb.Append(DateTime.Now.ToString(@"[hh:mm]"));
                    sb.Append(@" El archivo """);
                    // Only the file name without its extension appears in the message. For
                    // example, "C:\p\tramo.jalsafen" shows as "tramo", while the title shows the
                    // full path.
                    sb.Append(Path.GetFileNameWithoutExtension(text));
                    sb.Append(@""" se ha cargado correctamente.");
                    // The title shows the full path, while the message shows only the short name.
                    this.Text = c_sTitleBase + @" - [" + text + @"]";
                    break;
                case StatusBarAction.ProjectNOTLoaded:
                    sb.Append(DateTime.Now.ToString(@"[hh:mm]"));
                    sb.Append(@" El archivo """);
                    sb.Append(Path.GetFileNameWithoutExtension(text));
                    sb.Append(@""" no ha podido cargarse.");
                    break;
                case StatusBarAction.ProjectClosed:
                    this.Text = c_sTitleBase;
                    break;
                case StatusBarAction.ProjectCreated:
                    sb.Append(DateTime.Now.ToString(@"[hh:mm]"));
                    sb.Append(" Nuevo proyecto.");
                    this.Text = c_sTitleBase;
                    break;
                case StatusBarAction.ProjectOKSaved:
                    sb.Append(DateTime.Now.ToString(@"[hh:mm]"));

                    // SaveProject passes an empty text when saving to the current file.
                    // SaveProjectAs passes the chosen path, which also becomes the new title.
                    if (text == string.Empty)
                        sb.Append(@" Proyecto guardado.");
                    else
                    {
                        sb.Append(@" El proyecto se ha guardado en el archivo """);
                        sb.Append(Path.GetFileNameWithoutExtension(text));
                        sb.Append(@""" correctamente.");
                        this.Text = c_sTitleBase + @" - [" + text + @"]";
                    }
                    break;
                case StatusBarAction.ProjectNOTSaved:
                    sb.Append(DateTime.Now.ToString(@"[hh:mm]"));
                    sb.Append(@" El proyecto NO ha podido salvarse en el archivo """);
                    sb.Append(Path.GetFileNameWithoutExtension(text));
                    sb.Append(@""".");
                    break;
                case StatusBarAction.ProjectsDirectoryChanged:
                    sb.Append(DateTime.Now.ToString(@"[hh:mm]"));
                    sb.Append(@" Se ha modificado la ruta de los Proyectos.");
                    break;
                case StatusBarAction.TemplatesDirectoryChanged:
                    sb.Append(DateTime.Now.ToString(@"[hh:mm]"));
                    sb.Append(@" Se ha modificado la ruta de las Plantillas.");
                    break;
                // Clear, TemplateOKSaved and TemplateNOTSaved have no case here, so they leave the
                // label blank.
                default:
                    break;
            }
            statusLabelIOInfo.Text = sb.ToString();
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // Handler of the hidden tbbStates button; it stores a state labelled with a "(hh:mm)"
            // stamp.
            m_displaymng.SaveState(DateTime.Now.ToString("(hh:mm)  ")+" Savar estado desde FrmMain");
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Handler of the hidden tbbCalc button.
            m_displaymng.Recalc();

        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            // Handler of the hidden tbbSimulate button; it shows whatever text GetInfoMementoState
            // returns.
            MessageBox.Show(m_displaymng.GetInfoMementoState());
        }
    }
}
