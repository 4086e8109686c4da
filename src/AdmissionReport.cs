/*
 * Builds the admission report by binding a one-row settings list and the list of results to the
 * viewer. The base constructor has already cleared the viewer's data sources, so these two are the
 * only ones present. RunReport must then be called to render them.
 */
using Microsoft.Reporting.WinForms;
using System.Collections.Generic;

namespace LanveTor
{
  class AdmissionReport : Report
    {

        #region Constructors

        /// <summary>
        /// Constructor for the admission report
        /// </summary>
        /// <param name="rv"></param>
        /// <param name="report"></param>
        public AdmissionReport(ReportViewer rv, string report)
            : base(rv, report)
        {
            // The viewer binds only enumerable data, so the single settings object is wrapped in a
            // one-element list. The name dsSettings must match a dataset name in the report
            // definition.
            Settings settings = new Settings().GetSettingsAsObject();

            List<Settings> lstsettings = new List<Settings>();

            lstsettings.Add(settings);

            ReportDataSource dsSettings = new ReportDataSource();
            dsSettings.Name = "dsSettings";
            dsSettings.Value = lstsettings;
            this.RViewer.LocalReport.DataSources.Add(dsSettings);


            List<Result> lstresult = new Result().GetResultAsObject();

            ReportDataSource dsResult = new ReportDataSource();
            dsResult.Name = "dsResult";
            dsResult.Value = lstresult;
            this.RViewer.LocalReport.DataSources.Add(dsResult);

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
