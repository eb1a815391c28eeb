// Stand-in for Microsoft.Reporting.WinForms (Microsoft Report Viewer), which no registry serves for Mono.
// It holds only what the program uses: ReportViewer with LocalReport (the report definition taken from an
// embedded resource, DataSources of ReportDataSource), Messages and RefreshReport. It does not lay the report
// out: for each data set that the definition (.rdlc) names, it shows the rows of the data source of that name
// in a read-only grid with the fields the data set lists. Messages gives the captions of its toolbar.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>A named data source for a data set of the report definition.</summary>
    public sealed class ReportDataSource
    {
        public ReportDataSource(string name, object dataSourceValue)
        {
            Name = name;
            Value = dataSourceValue;
        }

        public string Name { get; set; }

        /// <summary>The DataTable that holds the rows.</summary>
        public object Value { get; set; }
    }

    public sealed class ReportDataSourceCollection : Collection<ReportDataSource>
    {
        /// <summary>The data source of that name, or null.</summary>
        public ReportDataSource this[string name]
        {
            get
            {
                foreach (ReportDataSource source in this)
                    if (source.Name == name)
                        return source;
                return null;
            }
        }
    }

    /// <summary>A report processed on this machine: its definition and the data for it.</summary>
    public sealed class LocalReport
    {
        private readonly ReportDataSourceCollection m_dataSources = new ReportDataSourceCollection();
        private string m_sReportEmbeddedResource;
        private Assembly m_resourceAssembly;

        public ReportDataSourceCollection DataSources
        {
            get { return m_dataSources; }
        }

        /// <summary>
        /// Manifest name of the report definition, looked up in the assembly that sets it.
        /// </summary>
        public string ReportEmbeddedResource
        {
            get { return m_sReportEmbeddedResource; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                m_sReportEmbeddedResource = value;
                m_resourceAssembly = Assembly.GetCallingAssembly();
            }
        }

        /// <summary>The data sets of the definition, in order, each with its fields.</summary>
        internal List<ReportDataSet> GetDataSets()
        {
            List<ReportDataSet> sets = new List<ReportDataSet>();
            if (string.IsNullOrEmpty(m_sReportEmbeddedResource))
                return sets;
            XmlDocument definition = new XmlDocument();
            using (Stream stream = m_resourceAssembly.GetManifestResourceStream(m_sReportEmbeddedResource))
            {
                if (stream == null)
                    throw new InvalidOperationException("The report definition '" + m_sReportEmbeddedResource + "' is not an embedded resource of " + m_resourceAssembly.GetName().Name + ".");
                definition.Load(stream);
            }
            // RDL namespaces differ between versions, so elements are matched by local name.
            foreach (XmlNode node in definition.DocumentElement.ChildNodes)
            {
                if (node.LocalName != "DataSets")
                    continue;
                foreach (XmlNode dataSet in node.ChildNodes)
                {
                    if (dataSet.LocalName != "DataSet")
                        continue;
                    ReportDataSet set = new ReportDataSet(dataSet.Attributes["Name"].Value);
                    foreach (XmlNode fields in dataSet.ChildNodes)
                    {
                        if (fields.LocalName != "Fields")
                            continue;
                        foreach (XmlNode field in fields.ChildNodes)
                        {
                            if (field.LocalName != "Field")
                                continue;
                            string name = field.Attributes["Name"].Value;
                            string dataField = name;
                            foreach (XmlNode child in field.ChildNodes)
                                if (child.LocalName == "DataField")
                                    dataField = child.InnerText;
                            set.Fields.Add(new KeyValuePair<string, string>(name, dataField));
                        }
                    }
                    sets.Add(set);
                }
            }
            return sets;
        }
    }

    /// <summary>A data set of a report definition: its name and its fields (name, data field).</summary>
    internal sealed class ReportDataSet
    {
        public readonly string Name;
        public readonly List<KeyValuePair<string, string>> Fields = new List<KeyValuePair<string, string>>();

        public ReportDataSet(string name) { Name = name; }
    }

    /// <summary>
    /// Shows a local report: a toolbar and, for each data set of the definition, its name and a
    /// read-only grid of the rows of the data source of that name.
    /// </summary>
    public class ReportViewer : UserControl
    {
        private readonly LocalReport m_localReport = new LocalReport();
        private IReportViewerMessages m_messages;
        private readonly ToolStrip m_toolStrip = new ToolStrip();
        private readonly ToolStripButton m_btnRefresh = new ToolStripButton();
        private readonly Panel m_body = new Panel();

        public ReportViewer()
        {
            m_btnRefresh.Click += delegate { RefreshReport(); };
            m_toolStrip.Items.Add(m_btnRefresh);
            m_toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            m_body.Dock = DockStyle.Fill;
            m_body.AutoScroll = true;
            m_body.BackColor = SystemColors.Window;
            Controls.Add(m_body);
            Controls.Add(m_toolStrip);
            ApplyMessages();
        }

        [Browsable(false)]
        public LocalReport LocalReport
        {
            get { return m_localReport; }
        }

        /// <summary>Captions of the viewer; null gives the built-in ones.</summary>
        [Browsable(false)]
        public IReportViewerMessages Messages
        {
            get { return m_messages; }
            set
            {
                m_messages = value;
                ApplyMessages();
            }
        }

        /// <summary>Reads the definition again and shows the current rows of every data source.</summary>
        public void RefreshReport()
        {
            List<ReportDataSet> sets = m_localReport.GetDataSets();
            m_body.SuspendLayout();
            for (int i = m_body.Controls.Count - 1; i >= 0; i--)
                m_body.Controls[i].Dispose();
            m_body.Controls.Clear();
            // Controls docked to the top stack upwards, so the data sets are added from the last.
            for (int i = sets.Count - 1; i >= 0; i--)
            {
                ReportDataSource source = m_localReport.DataSources[sets[i].Name];
                m_body.Controls.Add(CreateGrid(sets[i], source != null ? source.Value : null));
                Label caption = new Label();
                caption.Text = sets[i].Name;
                caption.Font = new Font(Font, FontStyle.Bold);
                caption.Dock = DockStyle.Top;
                caption.Height = 24;
                caption.TextAlign = ContentAlignment.MiddleLeft;
                m_body.Controls.Add(caption);
            }
            m_body.ResumeLayout();
        }

        private static DataGridView CreateGrid(ReportDataSet set, object value)
        {
            DataGridView grid = new DataGridView();
            grid.Name = set.Name;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AutoGenerateColumns = false;
            grid.RowHeadersVisible = false;
            grid.ScrollBars = ScrollBars.Horizontal;
            grid.BackgroundColor = SystemColors.Window;
            grid.Dock = DockStyle.Top;
            foreach (KeyValuePair<string, string> field in set.Fields)
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.Name = field.Key;
                column.HeaderText = field.Key;
                column.DataPropertyName = field.Value;
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                grid.Columns.Add(column);
            }
            grid.DataSource = value;
            // Tall enough for every row, so only the viewer scrolls down.
            grid.Height = grid.ColumnHeadersHeight + CountRows(value) * grid.RowTemplate.Height
                + SystemInformation.HorizontalScrollBarHeight + 4;
            return grid;
        }

        private static int CountRows(object value)
        {
            DataTable table = value as DataTable;
            return table != null ? table.Rows.Count : 0;
        }

        private void ApplyMessages()
        {
            m_btnRefresh.Text = m_messages != null ? m_messages.RefreshMenuItemText : "Refresh";
            m_btnRefresh.ToolTipText = m_messages != null ? m_messages.RefreshButtonToolTip : "Refresh";
        }
    }
}
