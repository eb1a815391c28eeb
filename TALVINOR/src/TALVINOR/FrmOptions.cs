/*
 * Edits the options in place and writes nothing back until Accept is clicked. The constructor
 * fills the folder boxes and the KP check box from the DisplayManager and JalsafenSettings. It
 * then builds one ZoneRow per layer zone, and each row places its own controls in tlpLayers and
 * binds its combo to the materials allowed for that zone. While the form is open, each row keeps
 * its thickness and CBR boxes clamped to the selected material's limits. On Accept, any changed
 * folder is set first and then reported, and then all seven rows are read into one settings call.
 */
using System;
using System.Windows.Forms;

using ObdeRix;
using ObdeRix.Base;

namespace TALVINOR
{
    /// <summary>
    /// Opciones de la aplicación: directorios de proyectos y plantillas, modo de la lista de errores,
    /// recálculo de puntos kilométricos y capas por defecto de cada zona. Nada se aplica hasta
    /// Aceptar: entonces los directorios van al DisplayManager (avisando por OnChangeDirectory) y las
    /// capas y RecalculateKP a JalsafenSettings.Instance, de donde FrmMain.SaveSettings los guarda.
    /// </summary>
    public partial class FrmOptions : Form
    {
        /// <summary>
        /// Carries a status bar action and its text to OnChangeDirectory subscribers; both are
        /// fixed at construction and read-only.
        /// </summary>
        public class NotifyStatusEventArgs : EventArgs
        {
            private FrmMain.StatusBarAction m_action;
            private string m_sText;

            public NotifyStatusEventArgs(FrmMain.StatusBarAction action, string text)
            {
                m_action = action;
                m_sText = text;
            }
            public FrmMain.StatusBarAction Action
            {
                get { return m_action; }
            }
            public string Text
            {
                get { return m_sText; }
            }
        }
        public delegate void NotifyStatusDelegate(object sender, NotifyStatusEventArgs e);
        /// <summary>
        /// Raised only from btAccept_Click, once for each folder whose text differs from the folder
        /// in use, after the DisplayManager has already been updated.
        /// </summary>
        public event NotifyStatusDelegate OnChangeDirectory;

        /// <summary>
        /// Una fila de la pestaña de capas: material de la zona, espesor y CBR con los límites del
        /// material elegido.
        /// </summary>
        private class ZoneRow
        {
            /// <summary>
            /// Created and placed by the constructor; FrmOptions reads the chosen values through
            /// MaterialID, ThicknessValue and CBRValue rather than through these controls.
            /// </summary>
            public ComboBox Material;
            public NumericUpDown Thickness;
            public NumericUpDown CBR;
            /// <summary>
            /// Material id from the settings, kept so MaterialID can still return it when the combo
            /// holds no selection, for example when that id is not among the zone's filtered
            /// materials.
            /// </summary>
            private int m_iInitialMaterial;

            public ZoneRow(TableLayoutPanel table, string title, LayerZone zone, int material, double thickness, double cbr)
            {
                // Each row is appended after the current last one, so rows appear in the order
                // FrmOptions creates them.
                int row = table.RowCount;
                table.RowCount = row + 1;
                table.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));

                Label label = new Label();
                label.AutoSize = true;
                label.Anchor = AnchorStyles.Left;
                label.Text = title;
                Material = new ComboBox();
                Material.DropDownStyle = ComboBoxStyle.DropDownList;
                Material.Dock = DockStyle.Fill;
                Thickness = new NumericUpDown();
                // Provisional bound of 0..999; UpdateLimits narrows it to the material's range
                // once a material is selected.
                Thickness.Maximum = 999;
                Thickness.Dock = DockStyle.Fill;
                CBR = new NumericUpDown();
                CBR.DecimalPlaces = 1;
                CBR.Maximum = 999;
                CBR.Dock = DockStyle.Fill;
                table.Controls.Add(label, 0, row);
                table.Controls.Add(Material, 1, row);
                table.Controls.Add(Thickness, 2, row);
                table.Controls.Add(CBR, 3, row);

                // Bound once the combo sits in the form, so the binding context exists.
                Material.ValueMember = "IDMaterial";
                Material.DisplayMember = "Name";
                Material.DataSource = MaterialsFactory.Instance.FilteredTableMaterials(zone);
                m_iInitialMaterial = material;
                Material.SelectedValue = material;
                // When the id is not in the zone's list, the combo may stay on another item;
                // clearing the selection keeps a different material from being shown and saved,
                // and MaterialID falls back to the initial id.
                if (Material.SelectedValue == null || (int)Material.SelectedValue != material)
                    Material.SelectedIndex = -1;
                // The handler is attached after the first UpdateLimits, so setting DataSource and
                // SelectedValue above does not run it against the boxes' unset zero values.
                UpdateLimits(thickness, cbr);
                Material.SelectedIndexChanged += new EventHandler(Material_SelectedIndexChanged);
            }

            /// <summary>
            /// Material elegido; si la zona no tenía uno válido y no se ha elegido, el que había.
            /// </summary>
            public int MaterialID
            {
                get { return Material.SelectedValue == null ? m_iInitialMaterial : (int)Material.SelectedValue; }
            }
            public double ThicknessValue
            {
                get { return Convert.ToDouble(Thickness.Value); }
            }
            public double CBRValue
            {
                get { return Convert.ToDouble(CBR.Value); }
            }

            private void Material_SelectedIndexChanged(object sender, EventArgs e)
            {
                // Keeps the current values and clamps them into the new material's range, e.g.
                // thickness 50 with a material allowing 20..40 becomes 40.
                UpdateLimits(ThicknessValue, CBRValue);
            }

            private void UpdateLimits(double thickness, double cbr)
            {
                // With no material, the bounds stay as they are (0..999 from the constructor),
                // only the values are clamped, and Enabled is left unchanged.
                if (Material.SelectedValue == null)
                {
                    SetRange(Thickness, Thickness.Minimum, Thickness.Maximum, thickness);
                    SetRange(CBR, CBR.Minimum, CBR.Maximum, cbr);
                    return;
                }
                ObdeRix.Base.Material material = MaterialsFactory.Instance.GetMaterial((int)Material.SelectedValue);
                // A box the material does not use is disabled but keeps its earlier value and
                // range, and that value is still read and saved on Accept.
                Thickness.Enabled = material.HasThickness;
                if (material.HasThickness)
                    SetRange(Thickness, Convert.ToDecimal(material.MinThickness()), Convert.ToDecimal(material.MaxThickness()), thickness);
                CBR.Enabled = material.HasCBR;
                if (material.HasCBR)
                    SetRange(CBR, Convert.ToDecimal(material.MinCBR()), Convert.ToDecimal(material.MaxCBR()), cbr);
            }

            /// <summary>
            /// The value is brought into the new range; the range is widened first so that no
            /// intermediate assignment falls outside Minimum..Maximum.
            /// </summary>
            private static void SetRange(NumericUpDown box, decimal min, decimal max, double value)
            {
                // Example: box at 30..40, new range 10..20, value 35. v clamps to 20, the bounds
                // widen to 10..40, Value becomes 20, and then the bounds narrow to 10..20.
                decimal v = Convert.ToDecimal(value);
                if (v < min) v = min;
                if (v > max) v = max;
                box.Minimum = Math.Min(min, box.Minimum);
                box.Maximum = Math.Max(max, box.Maximum);
                box.Value = v;
                box.Minimum = min;
                box.Maximum = max;
            }
        }

        /// <summary>
        /// Holds the folders in use; used to fill the text boxes and compared against them on
        /// Accept.
        /// </summary>
        private DisplayManager m_displayManager;

        /// <summary>
        /// One row per layer zone, created in the constructor in the order shown in the table;
        /// btAccept_Click reads all seven.
        /// </summary>
        private ZoneRow m_rowPavement;
        private ZoneRow m_rowEmbankmentCore;
        private ZoneRow m_rowBase;
        private ZoneRow m_rowGroundEnhacement;
        private ZoneRow m_rowGround;
        private ZoneRow m_rowConcrete;
        private ZoneRow m_rowConcreteBase;

        public FrmOptions(DisplayManager displayManager)
        {
            InitializeComponent();
            m_displayManager = displayManager;

            tboxProjectsDir.Text = m_displayManager.ProjectsDirectory.FullName;
            tboxTemplatesDir.Text = m_displayManager.TemplatesDirectory.FullName;

            JalsafenSettings settings = JalsafenSettings.Instance;
            chkRecalculateKP.Checked = settings.RecalculateKP;

            // Layout stays suspended while the seven rows add table rows and controls, and is
            // resumed once after the filler row.
            tlpLayers.SuspendLayout();
            m_rowPavement = new ZoneRow(tlpLayers, "Zona de firme", LayerZone.Pavement,
                settings.PavementMaterial, settings.PavementThickness, settings.PavementCBR);
            m_rowEmbankmentCore = new ZoneRow(tlpLayers, "Núcleo de terraplén", LayerZone.EmbankmentCore,
                settings.EmbankmentCoreMaterial, settings.EmbankmentCoreThickness, settings.EmbankmentCoreCBR);
            m_rowBase = new ZoneRow(tlpLayers, "Capa de asiento", LayerZone.Base,
                settings.BaseMaterial, settings.BaseThickness, settings.BaseCBR);
            m_rowGroundEnhacement = new ZoneRow(tlpLayers, "Mejora del terreno", LayerZone.GroundEnhacement,
                settings.GroundEnhacementMaterial, settings.GroundEnhacementThickness, settings.GroundEnhacementCBR);
            m_rowGround = new ZoneRow(tlpLayers, "Terreno natural subyacente", LayerZone.Ground,
                settings.GroundMaterial, settings.GroundThickness, settings.GroundCBR);
            m_rowConcrete = new ZoneRow(tlpLayers, "Pavimento de hormigón", LayerZone.ConcretePavement,
                settings.ConcretePavementMaterial, settings.ConcreteThickness, settings.ConcreteCBR);
            m_rowConcreteBase = new ZoneRow(tlpLayers, "Base del pavimento de hormigón", LayerZone.ConcretePavementSupport,
                settings.FirstBaseConcretePavementMaterial, settings.FirstBaseConcretePavementThickness, settings.FirstBaseConcretePavementCBR);
            // A last empty row takes the spare height, so the zone rows keep their size.
            tlpLayers.RowCount++;
            tlpLayers.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpLayers.ResumeLayout(true);
        }

        /// <summary>
        /// Modo de la lista de errores: true, todos los del proyecto; false, los del elemento
        /// seleccionado. Se lee después de Aceptar.
        /// </summary>
        public bool ShowAllErrors
        {
            // Not loaded by the constructor; the caller sets it before showing the form and reads
            // it after Accept.
            get { return chkShowAllErrors.Checked; }
            set { chkShowAllErrors.Checked = value; }
        }

        private void NotifyStatus(FrmMain.StatusBarAction action, string text)
        {
            // With no subscribers, nothing is raised and the folder change goes unreported.
            if (OnChangeDirectory != null)
                OnChangeDirectory(this, new NotifyStatusEventArgs(action, text));
        }

        private void BrowseFolder(TextBox box)
        {
            // The dialog opens at the folder typed in the box; if it is cancelled, the box text is
            // unchanged.
            folderBrowserDialog.SelectedPath = box.Text;
            if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
                box.Text = folderBrowserDialog.SelectedPath;
        }

        private void btProjectsDir_Click(object sender, EventArgs e)
        {
            BrowseFolder(tboxProjectsDir);
        }

        private void btTemplatesDir_Click(object sender, EventArgs e)
        {
            BrowseFolder(tboxTemplatesDir);
        }

        private void btAccept_Click(object sender, EventArgs e)
        {
            // IOManager falls back to its default folder when the path does not exist, so the
            // status bar is told the folder actually in use.
            if (tboxProjectsDir.Text != m_displayManager.ProjectsDirectory.FullName)
            {
                m_displayManager.SetProjectsDirectory(tboxProjectsDir.Text);
                NotifyStatus(FrmMain.StatusBarAction.ProjectsDirectoryChanged, m_displayManager.ProjectsDirectory.FullName);
            }
            if (tboxTemplatesDir.Text != m_displayManager.TemplatesDirectory.FullName)
            {
                m_displayManager.SetTemplatesDirectory(tboxTemplatesDir.Text);
                NotifyStatus(FrmMain.StatusBarAction.TemplatesDirectoryChanged, m_displayManager.TemplatesDirectory.FullName);
            }

            // Each group of seven values goes in the order pavement, embankment core, base,
            // ground, ground enhancement, concrete, concrete base, which puts ground before ground
            // enhancement unlike the row order; all values are written even if unchanged.
            JalsafenSettings.Instance.SetDefaultLayers(
                m_rowPavement.MaterialID, m_rowEmbankmentCore.MaterialID, m_rowBase.MaterialID,
                m_rowGround.MaterialID, m_rowGroundEnhacement.MaterialID, m_rowConcrete.MaterialID, m_rowConcreteBase.MaterialID,
                m_rowPavement.ThicknessValue, m_rowEmbankmentCore.ThicknessValue, m_rowBase.ThicknessValue,
                m_rowGround.ThicknessValue, m_rowGroundEnhacement.ThicknessValue, m_rowConcrete.ThicknessValue, m_rowConcreteBase.ThicknessValue,
                m_rowPavement.CBRValue, m_rowEmbankmentCore.CBRValue, m_rowBase.CBRValue,
                m_rowGround.CBRValue, m_rowGroundEnhacement.CBRValue, m_rowConcrete.CBRValue, m_rowConcreteBase.CBRValue);
            JalsafenSettings.Instance.RecalculateKP = chkRecalculateKP.Checked;

            // Setting DialogResult closes the modal form with OK; closing any other way skips this
            // method, so no folder or setting changes.
            this.DialogResult = DialogResult.OK;
        }
    }
}
