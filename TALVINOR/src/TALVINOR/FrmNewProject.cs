/*
 * Lets the user choose how a new project starts from a tile list. The list holds four fixed blank
 * or default choices, followed by template files found in a given folder. Every item carries its
 * TemplateSelection in Tag; template items also keep the file's full path in Name and in their
 * description. Accept copies the single selected item into Selection and FullFileName and sets
 * DialogResult to OK. Cancelling leaves both properties at NoSelection and an empty string, so
 * read them only after the dialog closes.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace TALVINOR
{
    /// <summary>
    /// Diálogo de nuevo proyecto: proyecto en blanco o por defecto (firme asfáltico o de hormigón)
    /// o una plantilla del directorio de plantillas (*.icafirat asfálticas, *.icafirct de hormigón).
    /// DisplayManager.NewProject lee Selection y, para Custom, FullFileName.
    /// </summary>
    public partial class FrmNewProject : Form
    {
        /// <summary>
        /// NoSelection is both the initial value and the result of accepting with nothing selected.
        /// Only Custom comes with a file path.
        /// </summary>
        public enum TemplateSelection
        {
            NoSelection,
            BlankAsphalt,
            BlankConcrete,
            DefaultAsphalt,
            DefaultConcrete,
            Custom
        }

        /// <summary>
        /// These are indexes into imglistTemplates and must match the order of the three Images.Add
        /// calls in the constructor.
        /// </summary>
        private const int c_iImageBlank = 0;
        private const int c_iImageDefault = 1;
        private const int c_iImageTemplate = 2;

        private TemplateSelection m_selection = TemplateSelection.NoSelection;
        private string m_sFullFileName = string.Empty;

        /// <summary>
        /// templatesDirectory may be null or point to a folder that does not exist; in either case
        /// only the fixed choices are listed.
        /// </summary>
        public FrmNewProject(DirectoryInfo templatesDirectory)
        {
            InitializeComponent();

            imglistTemplates.Images.Add(Properties.Resources.Borrador);
            imglistTemplates.Images.Add(Properties.Resources.Documentos);
            imglistTemplates.Images.Add(Properties.Resources.JalsafenDoc.ToBitmap());

            // The fixed choices are added first, so they always lead the list ahead of any
            // template file.
            AddItem("Proyecto en blanco (firme asfáltico)", c_iImageBlank, TemplateSelection.BlankAsphalt,
                "Proyecto vacío con firme asfáltico y tráfico calculado linealmente.");
            AddItem("Proyecto en blanco (firme de hormigón)", c_iImageBlank, TemplateSelection.BlankConcrete,
                "Proyecto vacío con firme de hormigón y tráfico sin cálculo.");
            AddItem("Proyecto por defecto (firme asfáltico)", c_iImageDefault, TemplateSelection.DefaultAsphalt,
                "Proyecto con un tramo de firme asfáltico y las capas por defecto.");
            AddItem("Proyecto por defecto (firme de hormigón)", c_iImageDefault, TemplateSelection.DefaultConcrete,
                "Proyecto con un tramo de firme de hormigón y las capas por defecto.");

            // The templates folder may not exist yet (IOManager falls back to the system templates
            // folder), in which case only the four fixed choices are offered.
            if (templatesDirectory != null && templatesDirectory.Exists)
            {
                // Asphalt templates are listed before concrete ones, and each group is sorted on
                // its own.
                AddTemplates(templatesDirectory, "*.icafirat", "Plantilla de firme asfáltico: ");
                AddTemplates(templatesDirectory, "*.icafirct", "Plantilla de firme de hormigón: ");
            }
        }

        /// <summary>
        /// Opción elegida al aceptar; NoSelection si no se eligió ninguna.
        /// </summary>
        public TemplateSelection Selection
        {
            get { return m_selection; }
        }

        /// <summary>
        /// Ruta completa de la plantilla elegida cuando Selection es Custom.
        /// </summary>
        public string FullFileName
        {
            get { return m_sFullFileName; }
        }

        private void AddTemplates(DirectoryInfo directory, string pattern, string description)
        {
            FileInfo[] files = directory.GetFiles(pattern);
            // The sort ignores case and uses the current culture. For example, "arcén", "Base" and
            // "capa" stay in that order, whereas an ordinal sort would put "Base" first.
            Array.Sort(files, delegate(FileInfo a, FileInfo b) { return string.Compare(a.Name, b.Name, StringComparison.CurrentCultureIgnoreCase); });
            foreach (FileInfo file in files)
            {
                // The tile shows the file name without its extension, so "Autovia.icafirat"
                // appears as "Autovia". Name keeps the full path for Accept to read back.
                ListViewItem item = AddItem(Path.GetFileNameWithoutExtension(file.Name), c_iImageTemplate,
                    TemplateSelection.Custom, description + file.FullName);
                item.Name = file.FullName;
            }
        }

        /// <summary>
        /// ToolTipText doubles as the text for lblDescription. The item is returned so that
        /// AddTemplates can set its Name.
        /// </summary>
        private ListViewItem AddItem(string text, int imageIndex, TemplateSelection selection, string description)
        {
            ListViewItem item = new ListViewItem(text, imageIndex);
            item.Tag = selection;
            item.ToolTipText = description;
            lvTemplates.Items.Add(item);
            return item;
        }

        private void Accept()
        {
            // DialogResult is still set to OK in this case, so callers must check Selection as
            // well as the result.
            if (lvTemplates.SelectedItems.Count == 0)
            {
                m_selection = TemplateSelection.NoSelection;
                m_sFullFileName = string.Empty;
            }
            else
            {
                ListViewItem item = lvTemplates.SelectedItems[0];
                m_selection = (TemplateSelection)item.Tag;
                // The fixed choices have an empty Name, so the path is taken only for Custom.
                m_sFullFileName = m_selection == TemplateSelection.Custom ? item.Name : string.Empty;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void lvTemplates_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The event also fires when an item is deselected, which clears the label until the
            // next item is selected.
            lblDescription.Text = lvTemplates.SelectedItems.Count > 0 ? lvTemplates.SelectedItems[0].ToolTipText : string.Empty;
        }

        private void lvTemplates_DoubleClick(object sender, EventArgs e)
        {
            // A double-click with nothing selected does nothing, whereas the Aceptar button
            // accepts even without a selection.
            if (lvTemplates.SelectedItems.Count > 0)
                Accept();
        }

        private void btAccept_Click(object sender, EventArgs e)
        {
            Accept();
        }
    }
}
