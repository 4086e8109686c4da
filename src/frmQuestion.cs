/*
 * Maintains a question bank from one window. Picking a filter subject reloads the grid through
 * LoadQuestions. Clicking a grid row copies it into the editing fields, sets operation to 0 and
 * idQuestion to the row's ID. NewQuestion clears the fields and resets both to add mode. Save and
 * Delete pass that shared operation and idQuestion to Question, then clear the form or reload the
 * grid. Each handler shows any thrown error, including failed validation, in a message box and
 * restores the cursor.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace LanveTor
{
    /// <summary>
    /// Question bank window: lists the questions, all or one subject's, and adds, edits and deletes
    /// them through Question, with an optional picture.
    /// </summary>
    public class frmQuestion : Form
    {
        private System.ComponentModel.IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripButton newToolStripButton;
        private ToolStripButton saveToolStripButton;
        private ToolStripButton deleteToolStripButton;
        private ToolStripButton closeToolStripButton;
        private GroupBox groupBox1;
        private Label label1;
        private TextBox txtQuestion;
        private Label label2;
        private TextBox txtChoice1;
        private Label label3;
        private TextBox txtChoice2;
        private Label label4;
        private TextBox txtChoice3;
        private Label label5;
        private TextBox txtChoice4;
        private Label label6;
        private TextBox txtAnswer;
        private Label label7;
        private ComboBox cboSubject;
        private Label label8;
        private PictureBox picImage;
        private Button btnBrowse;
        private Label label9;
        private ComboBox cboFilter;
        private DataGridView dgvQuestion;

        /// <summary>
        /// 1 when the next save adds a question, 0 when it edits the chosen one
        /// </summary>
        private int operation = 1;

        /// <summary>
        /// ID of the question taken from the clicked grid row. It is 0 after NewQuestion and is
        /// passed to SaveQuestion and DeleteQuestion.
        /// </summary>
        private int idQuestion = 0;

        /// <summary>
        /// The picture file chosen with Browse, or null to keep the stored picture
        /// </summary>
        private string pictureName = null;

        public frmQuestion()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists all questions, or those of the subject chosen in the filter
        /// </summary>
        private void LoadQuestions()
        {
            Question oQuestion = new Question();
            // "All" is the filter's first item. Any other item, for example "Science", is passed
            // on as the subject name.
            if (cboFilter.Text.Equals("All"))
            {
                dgvQuestion.DataSource = oQuestion.GetAllQuestions();
            }
            else
            {
                dgvQuestion.DataSource = oQuestion.GetAllQuestions(cboFilter.Text);
            }
        }

        /// <summary>
        /// Empties every field and the picture and returns to add mode, so the next save adds a
        /// question rather than overwriting the last clicked one.
        /// </summary>
        private void NewQuestion()
        {
            txtQuestion.Text = "";
            txtChoice1.Text = "";
            txtChoice2.Text = "";
            txtChoice3.Text = "";
            txtChoice4.Text = "";
            txtAnswer.Text = "";
            // With no item chosen the drop-down list's Text is empty, so save rejects the form
            // until a subject is picked.
            cboSubject.SelectedIndex = -1;
            picImage.Image = null;
            // A leftover path here would be sent with the next question saved.
            pictureName = null;
            idQuestion = 0;
            operation = 1;
        }

        private void frmQuestion_Load(object sender, EventArgs e)
        {
            // Choosing "All" lists the questions through cboFilter_SelectedIndexChanged.
            cboFilter.SelectedIndex = 0;
        }

        private void cboFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The wait cursor is set before loading. The catch below resets it too, because a
                // failing load skips the next line.
                Cursor.Current = Cursors.WaitCursor;
                LoadQuestions();
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(ex.Message);
            }
        }

        private void dgvQuestion_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicking the header row gives RowIndex -1, and that row carries no question.
            if (e.RowIndex < 0)
            {
                return;
            }
            try
            {
                // The grid may show no IMAGE column, so the row is read from the table behind it.
                DataRow row = ((DataRowView)dgvQuestion.Rows[e.RowIndex].DataBoundItem).Row;
                idQuestion = Convert.ToInt32(row["ID"]);
                txtQuestion.Text = row["QUESTION"].ToString();
                txtChoice1.Text = row["CHOICE1"].ToString();
                txtChoice2.Text = row["CHOICE2"].ToString();
                txtChoice3.Text = row["CHOICE3"].ToString();
                txtChoice4.Text = row["CHOICE4"].ToString();
                txtAnswer.Text = row["ANSWER"].ToString();
                cboSubject.Text = row["SUBJECT"].ToString();
                // "as byte[]" yields null for a DBNull picture, so a question without one clears
                // the box instead of failing.
                byte[] image = row["IMAGE"] as byte[];
                picImage.Image = image == null ? null : Image.FromStream(new MemoryStream(image));
                // The stored picture is shown only for viewing. A save without Browse sends no new
                // file.
                pictureName = null;
                // From here on, the next save edits the question whose ID is in idQuestion.
                operation = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = "Pictures|*.png;*.jpg;*.jpeg;*.bmp;*.gif|All files|*.*";
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    pictureName = ofd.FileName;
                    // ImageLocation loads the file for preview. The path itself is what Save
                    // passes to Question.
                    picImage.ImageLocation = pictureName;
                }
            }
        }

        private void newToolStripButton_Click(object sender, EventArgs e)
        {
            NewQuestion();
        }

        private void saveToolStripButton_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Text fields are trimmed before the emptiness check, so input of only spaces
                // counts as empty. The subject is not trimmed because its drop-down list only
                // allows its own items.
                if (txtQuestion.Text.Trim().Equals("") || txtChoice1.Text.Trim().Equals("") || txtChoice2.Text.Trim().Equals("") || txtChoice3.Text.Trim().Equals("") ||
                    txtChoice4.Text.Trim().Equals("") || txtAnswer.Text.Trim().Equals("") || cboSubject.Text.Equals(""))
                {
                    // Thrown so the shared catch restores the cursor and shows the message.
                    throw new Exception("Invalid Question.");
                }

                Question oQuestion = new Question(txtQuestion.Text.Trim(), txtChoice1.Text.Trim(), txtChoice2.Text.Trim(), txtChoice3.Text.Trim(),
                    txtChoice4.Text.Trim(), txtAnswer.Text.Trim(), cboSubject.Text, pictureName);
                // operation 1 adds a question, and 0 edits the question with idQuestion. A false
                // result is reported as a network error.
                if (oQuestion.SaveQuestion(operation, idQuestion) == true)
                {
                    // After an add the form is cleared for the next question. After an edit the
                    // form keeps the edited values and stays in edit mode.
                    if (operation == 1)
                    {
                        NewQuestion();
                    }
                    LoadQuestions();
                    MessageBox.Show("Question saved.");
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
                // Deletes whatever question idQuestion holds. On success, NewQuestion sets it back
                // to 0 and the grid is reloaded.
                if (new Question().DeleteQuestion(idQuestion) == true)
                {
                    NewQuestion();
                    LoadQuestions();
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
        /// Close is added first to the tool strip but aligned right. cboSubject and cboFilter offer
        /// the same subjects, and the filter adds "All" at index 0, which frmQuestion_Load selects.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.newToolStripButton = new ToolStripButton();
            this.saveToolStripButton = new ToolStripButton();
            this.deleteToolStripButton = new ToolStripButton();
            this.closeToolStripButton = new ToolStripButton();
            this.groupBox1 = new GroupBox();
            this.label1 = new Label();
            this.txtQuestion = new TextBox();
            this.label2 = new Label();
            this.txtChoice1 = new TextBox();
            this.label3 = new Label();
            this.txtChoice2 = new TextBox();
            this.label4 = new Label();
            this.txtChoice3 = new TextBox();
            this.label5 = new Label();
            this.txtChoice4 = new TextBox();
            this.label6 = new Label();
            this.txtAnswer = new TextBox();
            this.label7 = new Label();
            this.cboSubject = new ComboBox();
            this.label8 = new Label();
            this.picImage = new PictureBox();
            this.btnBrowse = new Button();
            this.label9 = new Label();
            this.cboFilter = new ComboBox();
            this.dgvQuestion = new DataGridView();
            this.toolStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvQuestion)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.closeToolStripButton,
            this.newToolStripButton,
            this.saveToolStripButton,
            this.deleteToolStripButton});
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
            this.groupBox1.Controls.Add(this.txtQuestion);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtChoice1);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtChoice2);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtChoice3);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtChoice4);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txtAnswer);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.cboSubject);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.picImage);
            this.groupBox1.Controls.Add(this.btnBrowse);
            this.groupBox1.Location = new Point(12, 80);
            this.groupBox1.Size = new Size(330, 370);
            this.groupBox1.Text = "Question";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(6, 25);
            this.label1.Text = "Question:";
            // 
            // txtQuestion
            // 
            this.txtQuestion.Location = new Point(90, 22);
            this.txtQuestion.Multiline = true;
            this.txtQuestion.ScrollBars = ScrollBars.Vertical;
            this.txtQuestion.Size = new Size(230, 70);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(6, 103);
            this.label2.Text = "Choice 1:";
            // 
            // txtChoice1
            // 
            this.txtChoice1.Location = new Point(90, 100);
            this.txtChoice1.Size = new Size(230, 20);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(6, 129);
            this.label3.Text = "Choice 2:";
            // 
            // txtChoice2
            // 
            this.txtChoice2.Location = new Point(90, 126);
            this.txtChoice2.Size = new Size(230, 20);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(6, 155);
            this.label4.Text = "Choice 3:";
            // 
            // txtChoice3
            // 
            this.txtChoice3.Location = new Point(90, 152);
            this.txtChoice3.Size = new Size(230, 20);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(6, 181);
            this.label5.Text = "Choice 4:";
            // 
            // txtChoice4
            // 
            this.txtChoice4.Location = new Point(90, 178);
            this.txtChoice4.Size = new Size(230, 20);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(6, 207);
            this.label6.Text = "Answer:";
            // 
            // txtAnswer
            // 
            this.txtAnswer.Location = new Point(90, 204);
            this.txtAnswer.Size = new Size(230, 20);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(6, 233);
            this.label7.Text = "Subject:";
            // 
            // cboSubject
            // 
            this.cboSubject.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboSubject.Items.AddRange(new object[] { "Math", "Science", "English" });
            this.cboSubject.Location = new Point(90, 230);
            this.cboSubject.Size = new Size(230, 21);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(6, 260);
            this.label8.Text = "Picture:";
            // 
            // picImage
            // 
            this.picImage.BorderStyle = BorderStyle.FixedSingle;
            this.picImage.Location = new Point(90, 258);
            this.picImage.Size = new Size(150, 100);
            this.picImage.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new Point(245, 258);
            this.btnBrowse.Size = new Size(75, 23);
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(354, 83);
            this.label9.Text = "Subject:";
            // 
            // cboFilter
            // 
            this.cboFilter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboFilter.Items.AddRange(new object[] { "All", "Math", "Science", "English" });
            this.cboFilter.Location = new Point(410, 80);
            this.cboFilter.Size = new Size(150, 21);
            this.cboFilter.SelectedIndexChanged += new EventHandler(this.cboFilter_SelectedIndexChanged);
            // 
            // dgvQuestion
            // 
            this.dgvQuestion.AllowUserToAddRows = false;
            this.dgvQuestion.AllowUserToDeleteRows = false;
            this.dgvQuestion.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvQuestion.Location = new Point(354, 108);
            this.dgvQuestion.MultiSelect = false;
            this.dgvQuestion.ReadOnly = true;
            this.dgvQuestion.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvQuestion.Size = new Size(618, 402);
            this.dgvQuestion.CellClick += new DataGridViewCellEventHandler(this.dgvQuestion_CellClick);
            // 
            // frmQuestion
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(984, 522);
            this.Controls.Add(this.dgvQuestion);
            this.Controls.Add(this.cboFilter);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmQuestion";
            this.Text = "Questions";
            this.Load += new EventHandler(this.frmQuestion_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvQuestion)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
