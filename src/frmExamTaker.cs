/*
 * Edits one exam taker in the left-hand fields beside a grid of takers, and both go through
 * ExamTaker. The operation field decides what Save does: NewExamTaker sets it to 1 and generates a
 * new ID, clicking a grid row loads that row and sets it to 0, and a successful save also sets it
 * to 0. Each change to the find text reloads the grid. Exam Result builds its report from whatever
 * the fields show, saved or not.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LanveTor
{
    /// <summary>
    /// Exam takers window: lists and finds the takers, and registers, edits and deletes them
    /// through ExamTaker.
    /// </summary>
    public class frmExamTaker : Form
    {
        private System.ComponentModel.IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripButton newToolStripButton;
        private ToolStripButton saveToolStripButton;
        private ToolStripButton deleteToolStripButton;
        private ToolStripButton examResultToolStripButton;
        private ToolStripButton closeToolStripButton;
        private GroupBox groupBox1;
        private Label label1;
        private TextBox txtId;
        private Label label2;
        private TextBox txtLastName;
        private Label label3;
        private TextBox txtFirstName;
        private Label label4;
        private TextBox txtMiddleName;
        private Label label5;
        private ComboBox cboGender;
        private Label label6;
        private TextBox txtCourseApplied;
        private Label label7;
        private TextBox txtCampus;
        private Label label8;
        private TextBox txtSchoolLastAttended;
        private Label label9;
        private DateTimePicker dtpDateOfExam;
        private Label label10;
        private TextBox txtFind;
        private DataGridView dgvExamTaker;

        /// <summary>
        /// 1 when the next save registers a new taker, 0 when it edits the chosen one
        /// </summary>
        private int operation = 1;

        public frmExamTaker()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists all takers, or those whose last name starts with the text to find
        /// </summary>
        private void LoadExamTakers()
        {
            ExamTaker oExamTaker = new ExamTaker();
            // Trimming first makes text of only spaces list every taker.
            if (txtFind.Text.Trim().Equals(""))
            {
                dgvExamTaker.DataSource = oExamTaker.GetAllExamTakers();
            }
            else
            {
                dgvExamTaker.DataSource = oExamTaker.GetExamTaker(txtFind.Text.Trim());
            }
        }

        /// <summary>
        /// Clears the fields and gives the next ID of the day
        /// </summary>
        private void NewExamTaker()
        {
            // The ID is the day formatted as yyyyMMdd followed by CheckTakerNumber()+1 padded to
            // three digits; a count of 4 gives the suffix 005 and 12 gives 012, while a count of
            // 999 or more gives a suffix longer than three digits.
            txtId.Text = DateTime.Now.ToString("yyyyMMdd") + (new ExamTaker().CheckTakerNumber() + 1).ToString("000");
            txtLastName.Text = "";
            txtFirstName.Text = "";
            txtMiddleName.Text = "";
            // Index 0 is Male, the first of the two items cboGender is given, so this index always
            // exists.
            cboGender.SelectedIndex = 0;
            txtCourseApplied.Text = "";
            txtCampus.Text = "";
            txtSchoolLastAttended.Text = "";
            dtpDateOfExam.Value = DateTime.Today;
            operation = 1;
        }

        /// <summary>
        /// The exam taker that the fields show
        /// </summary>
        private ExamTaker ShownExamTaker()
        {
            // The argument order must match the ExamTaker constructor, which takes school last
            // attended before the exam date and campus last, unlike the order on screen. .Date
            // drops the picker's time of day.
            return new ExamTaker(txtId.Text, txtLastName.Text.Trim(), txtFirstName.Text.Trim(), txtMiddleName.Text.Trim(), cboGender.Text,
                txtCourseApplied.Text.Trim(), txtSchoolLastAttended.Text.Trim(), dtpDateOfExam.Value.Date, txtCampus.Text.Trim());
        }

        private void frmExamTaker_Load(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The grid loads before the fields; if the load throws, NewExamTaker is skipped,
                // the ID stays empty and operation keeps its value.
                LoadExamTakers();
                NewExamTaker();
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(ex.Message);
            }
        }

        private void txtFind_TextChanged(object sender, EventArgs e)
        {
            try
            {
                LoadExamTakers();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void dgvExamTaker_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the header row gives RowIndex -1, which would fail as an index into Rows.
            if (e.RowIndex < 0)
            {
                return;
            }
            DataGridViewRow row = dgvExamTaker.Rows[e.RowIndex];
            // These cell names must match the column names of the table ExamTaker returns; any
            // name that isn't there makes Cells throw.
            txtId.Text = row.Cells["ID"].Value.ToString();
            txtLastName.Text = row.Cells["LAST NAME"].Value.ToString();
            txtFirstName.Text = row.Cells["FIRST NAME"].Value.ToString();
            txtMiddleName.Text = row.Cells["MIDDLE NAME"].Value.ToString();
            cboGender.Text = row.Cells["GENDER"].Value.ToString();
            txtCourseApplied.Text = row.Cells["COURSE APPLIED"].Value.ToString();
            txtCampus.Text = row.Cells["CAMPUS"].Value.ToString();
            txtSchoolLastAttended.Text = row.Cells["SCHOOL LAST ATTENDED"].Value.ToString();
            dtpDateOfExam.Value = Convert.ToDateTime(row.Cells["EXAM DATE"].Value);
            // Marks the loaded row so that the next Save edits it instead of inserting it.
            operation = 0;
        }

        private void newToolStripButton_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                NewExamTaker();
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
                // Only the last and first names are required; every other field may stay empty.
                if (txtLastName.Text.Trim().Equals("") || txtFirstName.Text.Trim().Equals(""))
                {
                    throw new Exception("Invalid Exam Taker.");
                }

                // A false result from SaveExamTaker is shown to the user as a network error.
                if (ShownExamTaker().SaveExamTaker(operation) == true)
                {
                    // The taker now exists, so a further save edits it.
                    operation = 0;
                    LoadExamTakers();
                    MessageBox.Show("Exam taker saved.");
                }
                else
                {
                    throw new Exception("Network error.");
                }
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(ex.Message);
            }
        }

        private void deleteToolStripButton_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Deletes whatever ID the field holds, even a newly generated one that was never
                // saved; on success the grid reloads and the fields reset with a new ID.
                if (new ExamTaker().DeleteExamTaker(txtId.Text) == true)
                {
                    LoadExamTakers();
                    NewExamTaker();
                }
                else
                {
                    throw new Exception("Network error.");
                }
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(ex.Message);
            }
        }

        private void examResultToolStripButton_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The report window gets this form's MDI parent, so it opens beside this form
                // rather than inside it. It is shown before RunReport so the report fills a viewer
                // that is already open. The resource name must match the report's embedded name
                // exactly.
                frmReport frm = new frmReport(false);
                frm.MdiParent = this.MdiParent;
                frm.Text = "Exam Result";
                frm.Show();
                new ExamReport(frm.rvReport, "LanveTor.Reports.ExamReport.rdlc", ShownExamTaker()).RunReport();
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
        /// Close is added first, but its Right alignment puts it at the far end of the toolbar.
        /// txtId is read-only, so an ID comes only from NewExamTaker or a grid click. The grid is
        /// read-only with full-row selection.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.newToolStripButton = new ToolStripButton();
            this.saveToolStripButton = new ToolStripButton();
            this.deleteToolStripButton = new ToolStripButton();
            this.examResultToolStripButton = new ToolStripButton();
            this.closeToolStripButton = new ToolStripButton();
            this.groupBox1 = new GroupBox();
            this.label1 = new Label();
            this.txtId = new TextBox();
            this.label2 = new Label();
            this.txtLastName = new TextBox();
            this.label3 = new Label();
            this.txtFirstName = new TextBox();
            this.label4 = new Label();
            this.txtMiddleName = new TextBox();
            this.label5 = new Label();
            this.cboGender = new ComboBox();
            this.label6 = new Label();
            this.txtCourseApplied = new TextBox();
            this.label7 = new Label();
            this.txtCampus = new TextBox();
            this.label8 = new Label();
            this.txtSchoolLastAttended = new TextBox();
            this.label9 = new Label();
            this.dtpDateOfExam = new DateTimePicker();
            this.label10 = new Label();
            this.txtFind = new TextBox();
            this.dgvExamTaker = new DataGridView();
            this.toolStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExamTaker)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.closeToolStripButton,
            this.newToolStripButton,
            this.saveToolStripButton,
            this.deleteToolStripButton,
            this.examResultToolStripButton});
            this.toolStrip1.Size = new Size(984, 70);
            // 
            // newToolStripButton
            // 
            this.newToolStripButton.Size = new Size(52, 67);
            this.newToolStripButton.Text = "New";
            this.newToolStripButton.Click += new EventHandler(this.newToolStripButton_Click);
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
            // deleteToolStripButton
            // 
            this.deleteToolStripButton.Size = new Size(52, 67);
            this.deleteToolStripButton.Text = "Delete";
            this.deleteToolStripButton.Click += new EventHandler(this.deleteToolStripButton_Click);
            // 
            // examResultToolStripButton
            // 
            this.examResultToolStripButton.Size = new Size(80, 67);
            this.examResultToolStripButton.Text = "Exam Result";
            this.examResultToolStripButton.Click += new EventHandler(this.examResultToolStripButton_Click);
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
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtId);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtLastName);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtFirstName);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtMiddleName);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cboGender);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txtCourseApplied);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txtCampus);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.txtSchoolLastAttended);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.dtpDateOfExam);
            this.groupBox1.Location = new Point(12, 80);
            this.groupBox1.Size = new Size(310, 300);
            this.groupBox1.Text = "Exam Taker";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(6, 28);
            this.label1.Text = "ID:";
            // 
            // txtId
            // 
            this.txtId.Location = new Point(125, 25);
            this.txtId.ReadOnly = true;
            this.txtId.Size = new Size(175, 20);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(6, 58);
            this.label2.Text = "Last Name:";
            // 
            // txtLastName
            // 
            this.txtLastName.Location = new Point(125, 55);
            this.txtLastName.Size = new Size(175, 20);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(6, 88);
            this.label3.Text = "First Name:";
            // 
            // txtFirstName
            // 
            this.txtFirstName.Location = new Point(125, 85);
            this.txtFirstName.Size = new Size(175, 20);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(6, 118);
            this.label4.Text = "Middle Name:";
            // 
            // txtMiddleName
            // 
            this.txtMiddleName.Location = new Point(125, 115);
            this.txtMiddleName.Size = new Size(175, 20);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(6, 148);
            this.label5.Text = "Gender:";
            // 
            // cboGender
            // 
            this.cboGender.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboGender.Items.AddRange(new object[] { "Male", "Female" });
            this.cboGender.Location = new Point(125, 145);
            this.cboGender.Size = new Size(175, 21);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(6, 178);
            this.label6.Text = "Course Applied:";
            // 
            // txtCourseApplied
            // 
            this.txtCourseApplied.Location = new Point(125, 175);
            this.txtCourseApplied.Size = new Size(175, 20);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(6, 208);
            this.label7.Text = "Campus:";
            // 
            // txtCampus
            // 
            this.txtCampus.Location = new Point(125, 205);
            this.txtCampus.Size = new Size(175, 20);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(6, 238);
            this.label8.Text = "School Last Attended:";
            // 
            // txtSchoolLastAttended
            // 
            this.txtSchoolLastAttended.Location = new Point(125, 235);
            this.txtSchoolLastAttended.Size = new Size(175, 20);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(6, 268);
            this.label9.Text = "Exam Date:";
            // 
            // dtpDateOfExam
            // 
            this.dtpDateOfExam.Format = DateTimePickerFormat.Short;
            this.dtpDateOfExam.Location = new Point(125, 265);
            this.dtpDateOfExam.Size = new Size(175, 20);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(334, 83);
            this.label10.Text = "Find Last Name:";
            // 
            // txtFind
            // 
            this.txtFind.Location = new Point(440, 80);
            this.txtFind.Size = new Size(200, 20);
            this.txtFind.TextChanged += new EventHandler(this.txtFind_TextChanged);
            // 
            // dgvExamTaker
            // 
            this.dgvExamTaker.AllowUserToAddRows = false;
            this.dgvExamTaker.AllowUserToDeleteRows = false;
            this.dgvExamTaker.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvExamTaker.Location = new Point(334, 108);
            this.dgvExamTaker.MultiSelect = false;
            this.dgvExamTaker.ReadOnly = true;
            this.dgvExamTaker.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvExamTaker.Size = new Size(638, 402);
            this.dgvExamTaker.CellClick += new DataGridViewCellEventHandler(this.dgvExamTaker_CellClick);
            // 
            // frmExamTaker
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(984, 522);
            this.Controls.Add(this.dgvExamTaker);
            this.Controls.Add(this.txtFind);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmExamTaker";
            this.Text = "Exam Takers";
            this.Load += new EventHandler(this.frmExamTaker_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExamTaker)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
