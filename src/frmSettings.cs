/*
 * A settings dialog for exam and report options. On load it calls Settings.GetSettings and, if
 * that succeeds, copies the SettingsGlobal values into the text boxes. Exam duration is held in
 * seconds but shown in minutes. Save checks that no field is blank, parses the numbers and passes
 * everything to Settings.SaveSettings. Only if that call succeeds are the same values written back
 * to SettingsGlobal, so the globals change only after the store accepts them. Any failure is shown
 * to the user in a message box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace LanveTor
{
    public class frmSettings : Form
    {
        /// <summary>
        /// The InitializeComponent shown here never assigns this container, so it stays null and
        /// Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private TextBox txtPassingScore;
        private Label label1;
        private Label label2;
        private TextBox txtDuration;
        private Label label3;
        private TextBox txtResultDesignation;
        private Label label4;
        private TextBox txtResultSignatory;
        private Label label5;
        private Label label6;
        private Label label7;
        private TextBox txtSummarySignatory;
        private Label label8;
        private TextBox txtSummaryDesignation;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Label label9;
        private TextBox txtSY;
        private GroupBox groupBox3;
        private TextBox txtHeader2;
        private Label label11;
        private TextBox txtHeader1;
        private Label label16;
        private ToolStrip toolStrip1;
        private ToolStripButton closeToolStripButton;
        private ToolStripButton saveToolStripButton;
        private GroupBox groupBox4;
        private TextBox txtPercentExam;
        private Label label13;
        private TextBox txtPercentInterview;
        private Label label12;
        private TextBox txtPercentGPA;
        private Label label10;
        private Label label14;
        private TextBox txtOverallPassingScore;

        public frmSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Converts minutes typed by the user into the seconds that are stored. For example, 80
        /// minutes becomes 4800.
        /// </summary>
        int MinutesToSeconds(int minutes)
        {
            return minutes * 60;
        }

        /// <summary>
        /// Integer division drops any remainder. For example, 4830 seconds shows as 80, and saving
        /// then writes back 4800.
        /// </summary>
        int SecondsToMinutes(int seconds)
        {
            return seconds / 60;
        }

        /// <summary>
        /// Fills the fields from SettingsGlobal, but only after GetSettings returns true. Otherwise
        /// the designer defaults stay on screen.
        /// </summary>
        private void frmSettings_Load(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                Settings oSettings = new Settings();
                if (oSettings.GetSettings() == true)
                {
                    txtPassingScore.Text = SettingsGlobal.PassingScore.ToString();
                    txtDuration.Text = SecondsToMinutes(SettingsGlobal.ExamDuration).ToString();
                    txtResultSignatory.Text = SettingsGlobal.ResultSignatory;
                    txtResultDesignation.Text = SettingsGlobal.ResultDesignation;
                    txtSummarySignatory.Text = SettingsGlobal.SummarySignatory;
                    txtSummaryDesignation.Text = SettingsGlobal.SummaryDesignation;
                    txtSY.Text = SettingsGlobal.SemAndSY;
                    txtHeader1.Text = SettingsGlobal.Header1;
                    txtHeader2.Text = SettingsGlobal.Header2;
                    txtPercentExam.Text = SettingsGlobal.PercentExam.ToString();
                    txtPercentGPA.Text = SettingsGlobal.PercentGPA.ToString();
                    txtPercentInterview.Text = SettingsGlobal.PercentInterview.ToString();
                    txtOverallPassingScore.Text = SettingsGlobal.OverallPassingScore.ToString();
                }
                else
                {
                    // A false result is turned into an exception so it goes through the same catch
                    // path as any other failure.
                    throw new Exception("Network error.");
                }
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                // The cursor is reset here because an exception skips the reset at the end of the
                // try block.
                Cursor.Current = Cursors.Default;
                MessageBox.Show(ex.Message);
            }
        }

        private void saveToolStripButton_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // This check only catches fields that are blank after trimming. Text that is not a
                // number, such as "abc", still passes. The Convert calls below then throw
                // FormatException, the catch shows its message, and nothing is saved.
                if (txtDuration.Text.Trim().Equals("") || txtPassingScore.Text.Trim().Equals("") || txtResultSignatory.Text.Trim().Equals("") ||
                    txtResultDesignation.Text.Trim().Equals("") || txtSummarySignatory.Text.Trim().Equals("") || txtSummaryDesignation.Text.Trim().Equals("") ||
                    txtSY.Text.Trim().Equals("") || txtHeader1.Text.Trim().Equals("") || txtHeader2.Text.Trim().Equals("") || txtPercentExam.Text.Trim().Equals("") ||
                    txtPercentGPA.Text.Trim().Equals("") || txtPercentInterview.Text.Trim().Equals("") || txtOverallPassingScore.Text.Trim().Equals(""))
                {
                    throw new Exception("Invalid Settings.");
                }
                
                Settings oSettings = new Settings();
                // Arguments go in the order SaveSettings expects. Duration is converted from
                // minutes to seconds. The three percentages are parsed as float, and the two
                // passing scores as int.
                if (oSettings.SaveSettings(Convert.ToInt32(txtPassingScore.Text.Trim()), MinutesToSeconds(Convert.ToInt32(txtDuration.Text.Trim())), txtResultSignatory.Text.Trim(), txtResultDesignation.Text.Trim(),
                    txtSummarySignatory.Text.Trim(), txtSummaryDesignation.Text.Trim(), txtSY.Text.Trim(), txtHeader1.Text.Trim(), txtHeader2.Text.Trim(),
                    Convert.ToSingle(txtPercentExam.Text.Trim()), Convert.ToSingle(txtPercentGPA.Text.Trim()), Convert.ToSingle(txtPercentInterview.Text.Trim()), Convert.ToInt32(txtOverallPassingScore.Text.Trim())) == true)
                {
                    // The text is parsed again here and copied into the globals. This happens only
                    // after the save succeeds, so a failed save leaves the rest of the program on
                    // the old values.
                    SettingsGlobal.PassingScore = Convert.ToInt32(txtPassingScore.Text.Trim());
                    SettingsGlobal.ExamDuration = MinutesToSeconds(Convert.ToInt32(txtDuration.Text.Trim()));
                    SettingsGlobal.ResultSignatory = txtResultSignatory.Text.Trim();
                    SettingsGlobal.ResultDesignation = txtResultDesignation.Text.Trim();
                    SettingsGlobal.SummarySignatory = txtSummarySignatory.Text.Trim();
                    SettingsGlobal.SummaryDesignation = txtSummaryDesignation.Text.Trim();
                    SettingsGlobal.SemAndSY = txtSY.Text.Trim();
                    SettingsGlobal.Header1 = txtHeader1.Text.Trim();
                    SettingsGlobal.Header2 = txtHeader2.Text.Trim();
                    SettingsGlobal.PercentExam = Convert.ToSingle(txtPercentExam.Text.Trim());
                    SettingsGlobal.PercentGPA = Convert.ToSingle(txtPercentGPA.Text.Trim());
                    SettingsGlobal.PercentInterview = Convert.ToSingle(txtPercentInterview.Text.Trim());
                    SettingsGlobal.OverallPassingScore = Convert.ToInt32(txtOverallPassingScore.Text.Trim());
                    MessageBox.Show("Settings saved.");
                }
                else
                {
                    // A false result from SaveSettings leaves SettingsGlobal unchanged and shows
                    // this message.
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

        private void closeToolStripButton_Click(object sender, EventArgs e)
        {
            // Closes without saving, so any edits not yet saved are lost.
            this.Close();
        }

        /// <summary>
        /// Standard designer disposal. The components container is released only when disposing is
        /// true, and then the base Form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout in four group boxes and a toolbar. Each text box gets a default value
        /// that stays visible if loading fails. The percentage and overall score boxes are limited
        /// to three characters by MaxLength.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtPassingScore = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.txtDuration = new TextBox();
            this.label3 = new Label();
            this.txtResultDesignation = new TextBox();
            this.label4 = new Label();
            this.txtResultSignatory = new TextBox();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.txtSummarySignatory = new TextBox();
            this.label8 = new Label();
            this.txtSummaryDesignation = new TextBox();
            this.groupBox1 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.label9 = new Label();
            this.txtSY = new TextBox();
            this.groupBox3 = new GroupBox();
            this.txtHeader2 = new TextBox();
            this.label11 = new Label();
            this.txtHeader1 = new TextBox();
            this.label16 = new Label();
            this.toolStrip1 = new ToolStrip();
            this.closeToolStripButton = new ToolStripButton();
            this.saveToolStripButton = new ToolStripButton();
            this.groupBox4 = new GroupBox();
            this.label14 = new Label();
            this.txtOverallPassingScore = new TextBox();
            this.label13 = new Label();
            this.txtPercentInterview = new TextBox();
            this.label12 = new Label();
            this.txtPercentGPA = new TextBox();
            this.label10 = new Label();
            this.txtPercentExam = new TextBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtPassingScore
            // 
            this.txtPassingScore.Location = new Point(6, 31);
            this.txtPassingScore.Name = "txtPassingScore";
            this.txtPassingScore.Size = new Size(100, 20);
            this.txtPassingScore.TabIndex = 0;
            this.txtPassingScore.Text = "50";
            this.txtPassingScore.TextAlign = HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(3, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(75, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Passing Score";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(189, 15);
            this.label2.Name = "label2";
            this.label2.Size = new Size(121, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Exam Duration (minutes)";
            // 
            // txtDuration
            // 
            this.txtDuration.Location = new Point(192, 31);
            this.txtDuration.Name = "txtDuration";
            this.txtDuration.Size = new Size(100, 20);
            this.txtDuration.TabIndex = 2;
            this.txtDuration.Text = "80";
            this.txtDuration.TextAlign = HorizontalAlignment.Center;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(6, 30);
            this.label3.Name = "label3";
            this.label3.Size = new Size(84, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Result Signatory";
            // 
            // txtResultDesignation
            // 
            this.txtResultDesignation.Location = new Point(75, 72);
            this.txtResultDesignation.Name = "txtResultDesignation";
            this.txtResultDesignation.Size = new Size(236, 20);
            this.txtResultDesignation.TabIndex = 5;
            this.txtResultDesignation.Text = "Head, Office of Student Affairs and Services ";
            this.txtResultDesignation.TextAlign = HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(6, 75);
            this.label4.Name = "label4";
            this.label4.Size = new Size(66, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Designation:";
            // 
            // txtResultSignatory
            // 
            this.txtResultSignatory.Location = new Point(75, 46);
            this.txtResultSignatory.Name = "txtResultSignatory";
            this.txtResultSignatory.Size = new Size(236, 20);
            this.txtResultSignatory.TabIndex = 8;
            this.txtResultSignatory.Text = "JANE D. SAMPLE";
            this.txtResultSignatory.TextAlign = HorizontalAlignment.Center;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(6, 49);
            this.label5.Name = "label5";
            this.label5.Size = new Size(38, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Name:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(6, 114);
            this.label6.Name = "label6";
            this.label6.Size = new Size(97, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Summary Signatory";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(6, 133);
            this.label7.Name = "label7";
            this.label7.Size = new Size(38, 13);
            this.label7.TabIndex = 14;
            this.label7.Text = "Name:";
            // 
            // txtSummarySignatory
            // 
            this.txtSummarySignatory.Location = new Point(75, 130);
            this.txtSummarySignatory.Name = "txtSummarySignatory";
            this.txtSummarySignatory.Size = new Size(236, 20);
            this.txtSummarySignatory.TabIndex = 13;
            this.txtSummarySignatory.Text = "JANE D. SAMPLE";
            this.txtSummarySignatory.TextAlign = HorizontalAlignment.Center;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(4, 157);
            this.label8.Name = "label8";
            this.label8.Size = new Size(66, 13);
            this.label8.TabIndex = 12;
            this.label8.Text = "Designation:";
            // 
            // txtSummaryDesignation
            // 
            this.txtSummaryDesignation.Location = new Point(75, 154);
            this.txtSummaryDesignation.Name = "txtSummaryDesignation";
            this.txtSummaryDesignation.Size = new Size(236, 20);
            this.txtSummaryDesignation.TabIndex = 11;
            this.txtSummaryDesignation.Text = "Head, Office of Student Affairs and Services ";
            this.txtSummaryDesignation.TextAlign = HorizontalAlignment.Center;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtPassingScore);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtDuration);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new Point(12, 84);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(316, 63);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Exam";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.txtSY);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.txtResultDesignation);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.txtSummarySignatory);
            this.groupBox2.Controls.Add(this.txtResultSignatory);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.txtSummaryDesignation);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Location = new Point(11, 153);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(317, 240);
            this.groupBox2.TabIndex = 16;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Report";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(6, 211);
            this.label9.Name = "label9";
            this.label9.Size = new Size(57, 13);
            this.label9.TabIndex = 16;
            this.label9.Text = "Sem && SY:";
            // 
            // txtSY
            // 
            this.txtSY.Location = new Point(75, 208);
            this.txtSY.Name = "txtSY";
            this.txtSY.Size = new Size(236, 20);
            this.txtSY.TabIndex = 15;
            this.txtSY.Text = "1ST SEMESTER 2019-2020";
            this.txtSY.TextAlign = HorizontalAlignment.Center;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtHeader2);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.txtHeader1);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Location = new Point(334, 84);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(317, 309);
            this.groupBox3.TabIndex = 17;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Header";
            // 
            // txtHeader2
            // 
            this.txtHeader2.Location = new Point(9, 176);
            this.txtHeader2.Multiline = true;
            this.txtHeader2.Name = "txtHeader2";
            this.txtHeader2.Size = new Size(302, 121);
            this.txtHeader2.TabIndex = 11;
            this.txtHeader2.Text = "SAMPLE MARINE ACADEMY";
            this.txtHeader2.TextAlign = HorizontalAlignment.Center;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(6, 30);
            this.label11.Name = "label11";
            this.label11.Size = new Size(48, 13);
            this.label11.TabIndex = 6;
            this.label11.Text = "Header1";
            // 
            // txtHeader1
            // 
            this.txtHeader1.Location = new Point(9, 46);
            this.txtHeader1.Multiline = true;
            this.txtHeader1.Name = "txtHeader1";
            this.txtHeader1.Size = new Size(302, 85);
            this.txtHeader1.TabIndex = 8;
            this.txtHeader1.Text = "SAMPLE MARINE ACADEMY";
            this.txtHeader1.TextAlign = HorizontalAlignment.Center;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new Point(6, 160);
            this.label16.Name = "label16";
            this.label16.Size = new Size(48, 13);
            this.label16.TabIndex = 10;
            this.label16.Text = "Header2";
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.closeToolStripButton,
            this.saveToolStripButton});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(661, 70);
            this.toolStrip1.TabIndex = 18;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // closeToolStripButton
            // 
            this.closeToolStripButton.Alignment = ToolStripItemAlignment.Right;
            this.closeToolStripButton.Image = LanveTor.Properties.Resources.deletered;
            this.closeToolStripButton.ImageScaling = ToolStripItemImageScaling.None;
            this.closeToolStripButton.ImageTransparentColor = Color.Magenta;
            this.closeToolStripButton.Name = "closeToolStripButton";
            this.closeToolStripButton.Size = new Size(52, 67);
            this.closeToolStripButton.Text = "Close";
            this.closeToolStripButton.TextImageRelation = TextImageRelation.ImageAboveText;
            this.closeToolStripButton.Click += new EventHandler(this.closeToolStripButton_Click);
            // 
            // saveToolStripButton
            // 
            this.saveToolStripButton.Image = LanveTor.Properties.Resources.floppy;
            this.saveToolStripButton.ImageScaling = ToolStripItemImageScaling.None;
            this.saveToolStripButton.ImageTransparentColor = Color.Magenta;
            this.saveToolStripButton.Name = "saveToolStripButton";
            this.saveToolStripButton.Size = new Size(52, 67);
            this.saveToolStripButton.Text = "Save";
            this.saveToolStripButton.TextImageRelation = TextImageRelation.ImageAboveText;
            this.saveToolStripButton.Click += new EventHandler(this.saveToolStripButton_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Controls.Add(this.txtOverallPassingScore);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Controls.Add(this.txtPercentInterview);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this.txtPercentGPA);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Controls.Add(this.txtPercentExam);
            this.groupBox4.Location = new Point(12, 399);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(633, 58);
            this.groupBox4.TabIndex = 19;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Result Percentage";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new Point(516, 16);
            this.label14.Name = "label14";
            this.label14.Size = new Size(111, 13);
            this.label14.TabIndex = 10;
            this.label14.Text = "Overall Passing Score";
            // 
            // txtOverallPassingScore
            // 
            this.txtOverallPassingScore.Location = new Point(537, 32);
            this.txtOverallPassingScore.MaxLength = 3;
            this.txtOverallPassingScore.Name = "txtOverallPassingScore";
            this.txtOverallPassingScore.Size = new Size(67, 20);
            this.txtOverallPassingScore.TabIndex = 9;
            this.txtOverallPassingScore.Text = "50";
            this.txtOverallPassingScore.TextAlign = HorizontalAlignment.Center;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new Point(329, 16);
            this.label13.Name = "label13";
            this.label13.Size = new Size(90, 13);
            this.label13.TabIndex = 8;
            this.label13.Text = "Interview Percent";
            // 
            // txtPercentInterview
            // 
            this.txtPercentInterview.Location = new Point(331, 32);
            this.txtPercentInterview.MaxLength = 3;
            this.txtPercentInterview.Name = "txtPercentInterview";
            this.txtPercentInterview.Size = new Size(67, 20);
            this.txtPercentInterview.TabIndex = 7;
            this.txtPercentInterview.Text = "30";
            this.txtPercentInterview.TextAlign = HorizontalAlignment.Center;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(223, 16);
            this.label12.Name = "label12";
            this.label12.Size = new Size(69, 13);
            this.label12.TabIndex = 6;
            this.label12.Text = "GPA Percent";
            // 
            // txtPercentGPA
            // 
            this.txtPercentGPA.Location = new Point(226, 32);
            this.txtPercentGPA.MaxLength = 3;
            this.txtPercentGPA.Name = "txtPercentGPA";
            this.txtPercentGPA.Size = new Size(67, 20);
            this.txtPercentGPA.TabIndex = 5;
            this.txtPercentGPA.Text = "30";
            this.txtPercentGPA.TextAlign = HorizontalAlignment.Center;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(119, 16);
            this.label10.Name = "label10";
            this.label10.Size = new Size(73, 13);
            this.label10.TabIndex = 4;
            this.label10.Text = "Exam Percent";
            // 
            // txtPercentExam
            // 
            this.txtPercentExam.Location = new Point(122, 32);
            this.txtPercentExam.MaxLength = 3;
            this.txtPercentExam.Name = "txtPercentExam";
            this.txtPercentExam.Size = new Size(67, 20);
            this.txtPercentExam.TabIndex = 3;
            this.txtPercentExam.Text = "40";
            this.txtPercentExam.TextAlign = HorizontalAlignment.Center;
            // 
            // frmSettings
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(661, 469);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSettings";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Settings";
            this.Load += new EventHandler(this.frmSettings_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
