/*
 * Shows each examinee's result in a grid where only the GPA and interview marks can be edited,
 * saves them, and opens the admission report. Loading binds the list from Result.GetResultAsObject
 * to the grid, so cell edits land in those Result objects. Saving commits the open edit, writes
 * each object back and reloads. Every handler shows the wait cursor and restores it on both the
 * normal and the exception path, where the message is shown in a box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace LanveTor
{
    /// <summary>
    /// Results window: the GPA and interview marks of every examinee, with the rating and remarks
    /// that follow from them, and the admission report.
    /// </summary>
    public class frmResult : Form
    {
        private System.ComponentModel.IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripButton saveToolStripButton;
        private ToolStripButton printToolStripButton;
        private ToolStripButton closeToolStripButton;
        private DataGridView dgvResult;

        /// <summary>
        /// The save handler walks this bound list, and each load replaces it.
        /// </summary>
        private List<Result> lstResult;

        public frmResult()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists the results; only GPA and Interview can be changed
        /// </summary>
        private void LoadResults()
        {
            lstResult = new Result().GetResultAsObject();
            dgvResult.DataSource = lstResult;
            foreach (DataGridViewColumn column in dgvResult.Columns)
            {
                column.ReadOnly = column.Name != "GPA" && column.Name != "Interview";
            }
        }

        private void frmResult_Load(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                LoadResults();
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(ex.Message);
            }
        }

        private void saveToolStripButton_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Commits the cell still being edited so its value reaches the bound Result before
                // anything is saved.
                dgvResult.EndEdit();
                foreach (Result r in lstResult)
                {
                    // The first failed save ends the loop with this message, and rows saved before
                    // it stay saved.
                    if (r.SaveResult() == false)
                    {
                        throw new Exception("Network error.");
                    }
                }
                // Rebinding to a fresh list shows the marks as they were stored.
                LoadResults();
                MessageBox.Show("Results saved.");
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(ex.Message);
            }
        }

        private void printToolStripButton_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                frmReport frm = new frmReport(false);
                // The report window opens under the same MDI parent as this form.
                frm.MdiParent = this.MdiParent;
                frm.Text = "Admission Report";
                frm.Show();
                // Runs after Show and fills the viewer of the window just opened.
                new AdmissionReport(frm.rvReport, "LanveTor.Reports.AdmissionReport.rdlc").RunReport();
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(ex.Message);
            }
        }

        private void closeToolStripButton_Click(object sender, EventArgs e)
        {
            this.Close();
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
        /// The grid is added before the tool strip so that it is docked last and fills only the
        /// space below the strip.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.saveToolStripButton = new ToolStripButton();
            this.printToolStripButton = new ToolStripButton();
            this.closeToolStripButton = new ToolStripButton();
            this.dgvResult = new DataGridView();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResult)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.closeToolStripButton,
            this.saveToolStripButton,
            this.printToolStripButton});
            this.toolStrip1.Size = new Size(984, 70);
            // 
            // saveToolStripButton
            // 
            this.saveToolStripButton.Image = LanveTor.Properties.Resources.floppy;
            this.saveToolStripButton.ImageScaling = ToolStripItemImageScaling.None;
            this.saveToolStripButton.ImageTransparentColor = Color.Magenta;
            this.saveToolStripButton.Size = new Size(52, 67);
            this.saveToolStripButton.Text = "Save";
            this.saveToolStripButton.TextImageRelation = TextImageRelation.ImageAboveText;
            this.saveToolStripButton.Click += new EventHandler(this.saveToolStripButton_Click);
            // 
            // printToolStripButton
            // 
            this.printToolStripButton.Size = new Size(52, 67);
            this.printToolStripButton.Text = "Print";
            this.printToolStripButton.Click += new EventHandler(this.printToolStripButton_Click);
            // 
            // closeToolStripButton
            // 
            this.closeToolStripButton.Alignment = ToolStripItemAlignment.Right;
            this.closeToolStripButton.Image = LanveTor.Properties.Resources.deletered;
            this.closeToolStripButton.ImageScaling = ToolStripItemImageScaling.None;
            this.closeToolStripButton.ImageTransparentColor = Color.Magenta;
            this.closeToolStripButton.Size = new Size(52, 67);
            this.closeToolStripButton.Text = "Close";
            this.closeToolStripButton.TextImageRelation = TextImageRelation.ImageAboveText;
            this.closeToolStripButton.Click += new EventHandler(this.closeToolStripButton_Click);
            // 
            // dgvResult
            // 
            this.dgvResult.AllowUserToAddRows = false;
            this.dgvResult.AllowUserToDeleteRows = false;
            this.dgvResult.Dock = DockStyle.Fill;
            // 
            // frmResult
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(984, 522);
            this.Controls.Add(this.dgvResult);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmResult";
            this.Text = "Results";
            this.Load += new EventHandler(this.frmResult_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResult)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
