/*
 * Base class for the report types. The constructor stores the viewer and report resource name,
 * removes any data sources left on the viewer, and points the viewer at the embedded report
 * definition. It also hides the back, find, refresh and stop controls. Derived constructors add
 * their own sources after this runs.
 */
using Microsoft.Reporting.WinForms;


namespace LanveTor
{
    class Report
    {

        #region properties

        #region read-write

        /// <summary>
        /// Gets or sets the report viewer
        /// </summary>
        public ReportViewer RViewer { get; set; }

        /// <summary>
        /// Gets or sets the report resource
        /// </summary>
        public string EmbeddedResource { get; set; }

        #endregion

        #endregion

        #region constructors

        public Report() { }

        public Report(ReportViewer rv, string report)
        {
            this.RViewer = rv;
            this.EmbeddedResource = report;

            // Clearing here runs before any derived constructor adds sources, so a reused viewer
            // never keeps sources from a previous report.
            this.RViewer.LocalReport.DataSources.Clear();
            this.RViewer.LocalReport.ReportEmbeddedResource = report;
            this.RViewer.ShowBackButton = false;
            this.RViewer.ShowFindControls = false;
            this.RViewer.ShowRefreshButton = false;
            this.RViewer.ShowStopButton = false;
        }

        #endregion
    }
}
