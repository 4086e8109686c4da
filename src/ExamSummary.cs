/*
 * Builds the exam summary report from the settings record and a list of examinees, bound as
 * dsSettings and dsExaminee. The two constructors differ only in which examinees are loaded. One
 * loads every examinee marked as having taken the exam; the other loads only those whose exam date
 * lies in a given range. As with the other reports, the base constructor clears earlier sources,
 * and RunReport renders whatever was bound.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;

namespace LanveTor
{
    class ExamSummary : Report
    {
        #region Constructors

        /// <summary>
        /// Constructor for the exam summary report
        /// </summary>
        /// <param name="rv"></param>
        /// <param name="report"></param>
        public ExamSummary(ReportViewer rv, string report)
            : base(rv, report)
        {

            Settings settings = new Settings().GetSettingsAsObject();

            List<Settings> lstsettings = new List<Settings>();

            lstsettings.Add(settings);

            ReportDataSource dsSettings = new ReportDataSource();
            dsSettings.Name = "dsSettings";
            dsSettings.Value = lstsettings;
            this.RViewer.LocalReport.DataSources.Add(dsSettings);


            // Loads every examinee with hastaken=1, whatever the exam date.
            List<ExamineeReportItem> lstexamineereportitem = new ExamineeReportItem().GetAllExaminee();

            ReportDataSource dsExaminee = new ReportDataSource();
            dsExaminee.Name = "dsExaminee";
            dsExaminee.Value = lstexamineereportitem;
            this.RViewer.LocalReport.DataSources.Add(dsExaminee);
        }

        /// <summary>
        /// fromDate and toDate are passed straight to the query, which drops their times of day and
        /// includes both ends. A fromDate later than toDate gives an empty report.
        /// </summary>
        public ExamSummary(ReportViewer rv, string report, DateTime fromDate,DateTime toDate)
            : base(rv, report)
        {

            Settings settings = new Settings().GetSettingsAsObject();

            List<Settings> lstsettings = new List<Settings>();

            lstsettings.Add(settings);

            ReportDataSource dsSettings = new ReportDataSource();
            dsSettings.Name = "dsSettings";
            dsSettings.Value = lstsettings;
            this.RViewer.LocalReport.DataSources.Add(dsSettings);


            List<ExamineeReportItem> lstexamineereportitem = new ExamineeReportItem().GetAllExaminee(fromDate,toDate);

            ReportDataSource dsExaminee = new ReportDataSource();
            dsExaminee.Name = "dsExaminee";
            dsExaminee.Value = lstexamineereportitem;
            this.RViewer.LocalReport.DataSources.Add(dsExaminee);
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
        }


        #endregion
    }
}
