/*
 * Shows reports in a ReportViewer that fills the window. The constructor decides whether the top
 * panel of date controls is visible. Show builds an ExamSummary over the viewer with the embedded
 * report name, adds the From and To dates unless All dates is checked, and runs it. Any error is
 * shown in a message box.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LanveTor
{
    /// <summary>
    /// Report window: a ReportViewer that fills it. For the exam summary it also shows the date
    /// range to report on.
    /// </summary>
    public class frmReport : Form
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Internal, so code elsewhere in the assembly can reach the viewer.
        /// </summary>
        internal ReportViewer rvReport;
        private Panel pnlSummary;
        private Label label1;
        private DateTimePicker dtpFrom;
        private Label label2;
        private DateTimePicker dtpTo;
        private CheckBox chkAllDates;
        private Button btnShow;

        /// <summary>
        /// Opens an empty report window; summary shows the date range and Show button of the exam
        /// summary
        /// </summary>
        public frmReport(bool summary)
        {
            InitializeComponent();
            // With false the panel is hidden, and no control on this form loads a report.
            this.pnlSummary.Visible = summary;
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // All dates starts checked, so the pickers' values are used only after it is
                // cleared.
                if (chkAllDates.Checked)
                {
                    new ExamSummary(rvReport, "LanveTor.Reports.ExamSummary.rdlc").RunReport();
                }
                else
                {
                    new ExamSummary(rvReport, "LanveTor.Reports.ExamSummary.rdlc", dtpFrom.Value, dtpTo.Value).RunReport();
                }
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(ex.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The viewer is added before the top-docked panel. The panel therefore takes the top strip
        /// and the viewer fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.rvReport = new ReportViewer();
            this.pnlSummary = new Panel();
            this.label1 = new Label();
            this.dtpFrom = new DateTimePicker();
            this.label2 = new Label();
            this.dtpTo = new DateTimePicker();
            this.chkAllDates = new CheckBox();
            this.btnShow = new Button();
            this.pnlSummary.SuspendLayout();
            this.SuspendLayout();
            // 
            // rvReport
            // 
            this.rvReport.Dock = DockStyle.Fill;
            // 
            // pnlSummary
            // 
            this.pnlSummary.Controls.Add(this.label1);
            this.pnlSummary.Controls.Add(this.dtpFrom);
            this.pnlSummary.Controls.Add(this.label2);
            this.pnlSummary.Controls.Add(this.dtpTo);
            this.pnlSummary.Controls.Add(this.chkAllDates);
            this.pnlSummary.Controls.Add(this.btnShow);
            this.pnlSummary.Dock = DockStyle.Top;
            this.pnlSummary.Size = new Size(884, 36);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 11);
            this.label1.Text = "From:";
            // 
            // dtpFrom
            // 
            this.dtpFrom.Format = DateTimePickerFormat.Short;
            this.dtpFrom.Location = new Point(52, 8);
            this.dtpFrom.Size = new Size(110, 20);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(175, 11);
            this.label2.Text = "To:";
            // 
            // dtpTo
            // 
            this.dtpTo.Format = DateTimePickerFormat.Short;
            this.dtpTo.Location = new Point(205, 8);
            this.dtpTo.Size = new Size(110, 20);
            // 
            // chkAllDates
            // 
            this.chkAllDates.AutoSize = true;
            this.chkAllDates.Checked = true;
            this.chkAllDates.Location = new Point(330, 10);
            this.chkAllDates.Text = "All dates";
            // 
            // btnShow
            // 
            this.btnShow.Location = new Point(430, 7);
            this.btnShow.Size = new Size(75, 23);
            this.btnShow.Text = "Show";
            this.btnShow.Click += new EventHandler(this.btnShow_Click);
            // 
            // frmReport
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(884, 562);
            this.Controls.Add(this.rvReport);
            this.Controls.Add(this.pnlSummary);
            this.Name = "frmReport";
            this.Text = "Report";
            this.pnlSummary.ResumeLayout(false);
            this.pnlSummary.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
