/*
 * Builds a report for one exam taker. It binds the taker, that taker's question items looked up by
 * Id, and the settings record to the viewer, each under a fixed data source name. The base
 * constructor clears earlier sources first, so a reused viewer holds only these three. RunReport
 * refreshes the report and then applies the page setup used for printing.
 */
using Microsoft.Reporting.WinForms;
using System.Collections.Generic;
using System.Drawing.Printing;

namespace LanveTor
{
    class ExamReport : Report
    {
        #region Constructors

        /// <summary>
        /// Constructor for Exam result reports
        /// </summary>
        /// <param name="rv"></param>
        /// <param name="report"></param>
        public ExamReport(ReportViewer rv, string report, ExamTaker taker)
            : base(rv, report)
        {
            List<ExamTaker> lsttaker = new List<ExamTaker>();

            lsttaker.Add(taker);

            ReportDataSource dsTaker = new ReportDataSource();
            dsTaker.Name = "dsTaker";
            dsTaker.Value = lsttaker;
            this.RViewer.LocalReport.DataSources.Add(dsTaker);

            // The taker must not be null: its Id selects the question items, and a null taker
            // fails here after it has already been added to dsTaker.
            List<ExamReportItem> lstexamreportitem = new ExamReportItem().GetExamReportItems(taker.Id);

            ReportDataSource dsQuestions = new ReportDataSource();
            dsQuestions.Name = "dsQuestions";
            dsQuestions.Value = lstexamreportitem;
            this.RViewer.LocalReport.DataSources.Add(dsQuestions);


            Settings settings = new Settings().GetSettingsAsObject();

            List<Settings> lstsettings = new List<Settings>();

            lstsettings.Add(settings);

            ReportDataSource dsSettings = new ReportDataSource();
            dsSettings.Name = "dsSettings";
            dsSettings.Value = lstsettings;
            this.RViewer.LocalReport.DataSources.Add(dsSettings);
        }

        #endregion

        #region Methods
        /// <summary>
        /// Run the report with the designated resource
        /// </summary>
        public void RunReport()
        {
            this.RViewer.LocalReport.Refresh();
            this.RViewer.RefreshReport();


            // Margins and paper size are in hundredths of an inch. So 50 gives half-inch margins,
            // and 850 by 1300 gives an 8.5 by 13 inch portrait page. These settings are applied
            // after the refresh calls above.
            PageSettings pgs = new PageSettings();
            pgs.Margins.Top = 50;
            pgs.Margins.Bottom = 50;
            pgs.Margins.Left = 50;
            pgs.Margins.Right = 50;
            pgs.Landscape = false;
            pgs.PaperSize.RawKind = (int)PaperKind.Custom;
            pgs.PaperSize = new PaperSize("User-Defined", 850, 1300);

            this.RViewer.SetPageSettings(pgs);
        }


        #endregion
    }
}
