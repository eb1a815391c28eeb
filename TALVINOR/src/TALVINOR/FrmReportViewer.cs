using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using ObdeRix;

namespace TALVINOR
{
    /// <summary>
    /// Ventana del visor de informes: muestra el informe del tipo indicado con los datos de un
    /// modelo de cálculo (resultados de una sección, esquema de secciones o informe de proyecto).
    /// </summary>
    public class FrmReportViewer : Form
    {
        #region Atributos

        //Tipo de informe: elige la definición del informe y sus tablas
        private CalcTypeReport m_calcTypeReport;
        //Datos del informe
        private DSCalcModel m_dsCalcModel;

        #endregion

        #region Componentes

        private System.ComponentModel.IContainer components = null;
        private ReportViewer reportViewer;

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
            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.SuspendLayout();
            // 
            // reportViewer
            // 
            this.reportViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewer.Location = new System.Drawing.Point(0, 0);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.Size = new System.Drawing.Size(900, 600);
            this.reportViewer.TabIndex = 0;
            // 
            // FrmReportViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.reportViewer);
            this.Icon = global::TALVINOR.Properties.Resources.JalsaFen;
            this.Name = "FrmReportViewer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Informe";
            this.Load += new System.EventHandler(this.FrmReportViewer_Load);
            this.ResumeLayout(false);
        }

        #endregion

        #region Constructores

        public FrmReportViewer()
        {
            InitializeComponent();
            reportViewer.Messages = new ResourceReporViewerMessages();
        }

        #endregion

        #region Propiedades

        /// <summary>
        /// Tipo de informe que se muestra
        /// </summary>
        public CalcTypeReport CalcTypeReport
        {
            get { return m_calcTypeReport; }
            set { m_calcTypeReport = value; }
        }

        /// <summary>
        /// Modelo de datos que muestra el informe
        /// </summary>
        public DSCalcModel DsCalcModel
        {
            get { return m_dsCalcModel; }
            set { m_dsCalcModel = value; }
        }

        #endregion

        #region Manejadores de eventos

        private void FrmReportViewer_Load(object sender, EventArgs e)
        {
            // The callers set the type and the data in either order, so the report is put
            // together here, when the window opens.
            string w_sReport;
            DataTable[] w_tables;
            switch (m_calcTypeReport)
            {
                case CalcTypeReport.Simple:
                    this.Text = "Resultados del Cálculo";
                    w_sReport = "TALVINOR.Reports.Simple.rdlc";
                    w_tables = new DataTable[] { m_dsCalcModel.DTStressSimple };
                    break;
                case CalcTypeReport.Double:
                    this.Text = "Resultados del Cálculo";
                    w_sReport = "TALVINOR.Reports.Double.rdlc";
                    w_tables = new DataTable[] { m_dsCalcModel.DTStressDouble };
                    break;
                case CalcTypeReport.Work:
                    this.Text = "Esquema de secciones";
                    w_sReport = "TALVINOR.Reports.Work.rdlc";
                    w_tables = new DataTable[] { m_dsCalcModel.DTStretch, m_dsCalcModel.DTSubstretch, m_dsCalcModel.DTSection };
                    break;
                default:
                    this.Text = "Informe de Proyecto";
                    w_sReport = "TALVINOR.Reports.Project.rdlc";
                    w_tables = new DataTable[] { m_dsCalcModel.DTProject, m_dsCalcModel.DTStretch, m_dsCalcModel.DTSubstretch, m_dsCalcModel.DTSection, m_dsCalcModel.DTError };
                    break;
            }
            reportViewer.LocalReport.ReportEmbeddedResource = w_sReport;
            reportViewer.LocalReport.DataSources.Clear();
            // Each data set of the definition is named after the DataSet and its table.
            foreach (DataTable w_table in w_tables)
                reportViewer.LocalReport.DataSources.Add(new ReportDataSource(m_dsCalcModel.DataSetName + "_" + w_table.TableName, w_table));
            reportViewer.RefreshReport();
        }

        #endregion
    }
}
