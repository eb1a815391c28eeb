/*
 * Tests that the DisplayManager's report commands open an FrmReportViewer whose grids hold the
 * same rows as the data tables behind the selected element or the project, and that a message box
 * refuses the report when there is nothing to show. Each test opens a main window through
 * ProgramWindow and triggers a report. OpenedReport then pumps the message loop and picks the
 * viewer from the open forms, and AssertShows compares each of its grids with the matching
 * DataTable cell by cell. Dispose releases every viewer and the main window so no form outlives
 * its test.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ObdeRix;
using ObdeRix.Base;
using TALVINOR;
using Xunit;

namespace Tests
{
    // Informes: the DisplayManager opens FrmReportViewer with the report of its type and the data
    // of the project or of the selected element.
    public class ReportTests : IDisposable
    {
        /// <summary>
        /// The current test's main window, kept as a field so Dispose can release it even when an
        /// assertion fails partway.
        /// </summary>
        FrmMain form;

        public void Dispose()
        {
            // The open forms are copied into a list first, because disposing a form removes it
            // from Application.OpenForms while the loop is still walking it.
            foreach (Form f in new List<Form>(OpenForms()))
                if (f is FrmReportViewer) f.Dispose();
            if (form != null) form.Dispose();
        }

        static IEnumerable<Form> OpenForms()
        {
            // Application.OpenForms is a non-generic collection; yielding each entry lets callers
            // use it as an IEnumerable<Form>.
            foreach (Form f in Application.OpenForms) yield return f;
        }

        static FrmReportViewer OpenedReport()
        {
            // DoEvents lets the viewer created by the report command finish showing and appear
            // among the open forms before the search.
            Application.DoEvents();
            FrmReportViewer report = null;
            // If several viewers were open, the last one in open-form order would win, so the
            // tests dispose each viewer before opening the next.
            foreach (Form f in OpenForms())
                if (f is FrmReportViewer) report = (FrmReportViewer)f;
            Assert.NotNull(report);
            return report;
        }

        // The rows the report shows for one data set of its definition.
        static DataGridView Table(Form report, string table)
        {
            // Grids are found by name (the prefix plus the table name) among nested controls, and
            // exactly one must match.
            Control[] found = report.Controls.Find("DSCalcModel_" + table, true);
            Assert.Single(found);
            return (DataGridView)found[0];
        }

        static void AssertShows(Form report, DataTable expected)
        {
            DataGridView grid = Table(report, expected.TableName);
            // An empty expected table would let the comparison pass without checking anything, so
            // emptiness counts as a failure.
            Assert.True(expected.Rows.Count > 0, expected.TableName + " is empty");
            Assert.Equal(expected.Rows.Count, grid.Rows.Count);
            // Rows are compared in order and cells by column name; a null grid value becomes
            // DBNull.Value so it can equal an empty DataTable field.
            for (int r = 0; r < expected.Rows.Count; r++)
                foreach (DataColumn column in expected.Columns)
                    Assert.Equal(expected.Rows[r][column], grid.Rows[r].Cells[column.ColumnName].Value ?? DBNull.Value);
        }

        [Fact]
        public void CalculationReportShowsTheStressesOfTheSelectedSection()
        {
            form = ProgramWindow.Open(PavementType.Asphalt);
            DisplayManager display = ProgramWindow.Display(form);

            // Selecting the asphalt pavement must give the double calculation report, built from
            // DTStressDouble.
            AsphaltPavement pavement = ProgramWindow.Select<AsphaltPavement>(form);
            display.ShowCalcResultReport();
            FrmReportViewer report = OpenedReport();
            Assert.Equal(CalcTypeReport.Double, report.CalcTypeReport);
            AssertShows(report, pavement.CalcData.DTStressDouble);
            report.Dispose();

            // Selecting a section switches to the simple report, and the next assertions check
            // that the double-stress grid of the earlier report is gone.
            SubstretchSection foundation = ProgramWindow.Select<SubstretchSection>(form);
            display.ShowCalcResultReport();
            report = OpenedReport();
            Assert.Equal(CalcTypeReport.Simple, report.CalcTypeReport);
            AssertShows(report, foundation.CalcData.DTStressSimple);
            Assert.Empty(report.Controls.Find("DSCalcModel_DTStressDouble", true));
        }

        [Fact]
        public void WorkReportShowsTheStretchesSubstretchesAndSections()
        {
            form = ProgramWindow.Open(PavementType.Asphalt);
            ProgramWindow.Display(form).ShowWorkReport();
            FrmReportViewer report = OpenedReport();
            Assert.Equal("Esquema de secciones", report.Text);
            DSCalcModel data = ProgramWindow.Display(form).GetCurrentProject().Data;
            AssertShows(report, data.DTStretch);
            AssertShows(report, data.DTSubstretch);
            AssertShows(report, data.DTSection);
            // The work report leaves out the error table, which only the project report shows.
            Assert.Empty(report.Controls.Find("DSCalcModel_DTError", true));
        }

        [Fact]
        public void ProjectReportShowsTheProjectWithItsErrors()
        {
            // The project report is checked on a concrete project and must also carry DTError.
            form = ProgramWindow.Open(PavementType.Concrete);
            ProgramWindow.Display(form).ShowJalsafenReport();
            FrmReportViewer report = OpenedReport();
            Assert.Equal("Informe de Proyecto", report.Text);
            DSCalcModel data = ProgramWindow.Display(form).GetCurrentProject().Data;
            AssertShows(report, data.DTProject);
            AssertShows(report, data.DTStretch);
            AssertShows(report, data.DTSubstretch);
            AssertShows(report, data.DTSection);
            AssertShows(report, data.DTError);
        }

        // Runs the call and returns the text of the message box it shows, closing the box.
        static string MessageOf(Action call)
        {
            string text = null;
            // Drive runs the call and passes each form the predicate matches to the delegate; the
            // message box is recognised by its type name, its text is read from a private field,
            // and closing it lets the call return.
            ProgramWindow.Drive<Form>(call, delegate(Form f)
            {
                text = (string)ProgramWindow.Field(f, "msgbox_text");
                f.Close();
            }, f => f.GetType().Name == "MessageBoxForm");
            return text;
        }

        [Fact]
        public void CalculationReportWithoutCalculationDataSaysSo()
        {
            // A freshly started window has no project, so nothing is selected.
            form = ProgramWindow.Start();
            DisplayManager display = ProgramWindow.Display(form);
            Assert.Equal("No hay ningún elemento seleccionado", MessageOf(display.ShowCalcResultReport));
            form.Dispose();

            form = ProgramWindow.Open(PavementType.Asphalt);
            display = ProgramWindow.Display(form);
            // A stretch is selectable but carries no calculation data, which gives the second
            // message.
            ProgramWindow.Select<Stretch>(form);
            Assert.Equal("El elemento no contiene datos de cálculo", MessageOf(display.ShowCalcResultReport));
            // Neither refusal may leave a report viewer open.
            foreach (Form f in OpenForms())
                Assert.False(f is FrmReportViewer);
        }
    }
}
