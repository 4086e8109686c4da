/*
 * Hosts the application's menu and opens each working window inside itself. On load it fills
 * SettingsGlobal through Settings.GetSettings; if that fails it only shows a message, the window
 * stays open, and this call leaves SettingsGlobal unchanged. Each menu click builds a fresh window
 * and passes it to ShowChild, so choosing an item twice opens two separate copies.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LanveTor
{
    /// <summary>
    /// Main window. It reads the settings into SettingsGlobal on load and opens every other window
    /// as an MDI child from its menu.
    /// </summary>
    public class EESMgtMDI : Form
    {
        private System.ComponentModel.IContainer components = null;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem settingsToolStripMenuItem;
        private ToolStripMenuItem examTakersToolStripMenuItem;
        private ToolStripMenuItem questionsToolStripMenuItem;
        private ToolStripMenuItem examSummaryToolStripMenuItem;
        private ToolStripMenuItem resultsToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;

        public EESMgtMDI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows a window as a child of this one
        /// </summary>
        private void ShowChild(Form child)
        {
            // MdiParent must be set before Show so the window opens inside this container; it
            // works only because InitializeComponent sets IsMdiContainer.
            child.MdiParent = this;
            child.Show();
        }

        private void EESMgtMDI_Load(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // GetSettings catches its own errors and returns false, so throwing here sends
                // that failure to the same catch that restores the cursor and shows the message.
                if (new Settings().GetSettings() == false)
                {
                    throw new Exception("Network error.");
                }
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                // The cursor is reset here too because a throw skips the reset in the try block.
                Cursor.Current = Cursors.Default;
                MessageBox.Show(ex.Message);
            }
        }

        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowChild(new frmSettings());
        }

        private void examTakersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowChild(new frmExamTaker());
        }

        private void questionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowChild(new frmQuestion());
        }

        private void examSummaryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The true argument separates this summary from the single-taker report, which
            // frmExamTaker opens with false; the title is set before the window is shown.
            frmReport frm = new frmReport(true);
            frm.Text = "Exam Summary";
            ShowChild(frm);
        }

        private void resultsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowChild(new frmResult());
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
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
        /// The order in AddRange is the order of the menu. IsMdiContainer must stay true, or
        /// setting MdiParent in ShowChild fails.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new MenuStrip();
            this.settingsToolStripMenuItem = new ToolStripMenuItem();
            this.examTakersToolStripMenuItem = new ToolStripMenuItem();
            this.questionsToolStripMenuItem = new ToolStripMenuItem();
            this.examSummaryToolStripMenuItem = new ToolStripMenuItem();
            this.resultsToolStripMenuItem = new ToolStripMenuItem();
            this.exitToolStripMenuItem = new ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.settingsToolStripMenuItem,
            this.examTakersToolStripMenuItem,
            this.questionsToolStripMenuItem,
            this.examSummaryToolStripMenuItem,
            this.resultsToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(1024, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Text = "Settings";
            this.settingsToolStripMenuItem.Click += new EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // examTakersToolStripMenuItem
            // 
            this.examTakersToolStripMenuItem.Name = "examTakersToolStripMenuItem";
            this.examTakersToolStripMenuItem.Text = "Exam Takers";
            this.examTakersToolStripMenuItem.Click += new EventHandler(this.examTakersToolStripMenuItem_Click);
            // 
            // questionsToolStripMenuItem
            // 
            this.questionsToolStripMenuItem.Name = "questionsToolStripMenuItem";
            this.questionsToolStripMenuItem.Text = "Questions";
            this.questionsToolStripMenuItem.Click += new EventHandler(this.questionsToolStripMenuItem_Click);
            // 
            // examSummaryToolStripMenuItem
            // 
            this.examSummaryToolStripMenuItem.Name = "examSummaryToolStripMenuItem";
            this.examSummaryToolStripMenuItem.Text = "Exam Summary";
            this.examSummaryToolStripMenuItem.Click += new EventHandler(this.examSummaryToolStripMenuItem_Click);
            // 
            // resultsToolStripMenuItem
            // 
            this.resultsToolStripMenuItem.Name = "resultsToolStripMenuItem";
            this.resultsToolStripMenuItem.Text = "Results";
            this.resultsToolStripMenuItem.Click += new EventHandler(this.resultsToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // EESMgtMDI
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1024, 700);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "EESMgtMDI";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "LanveTor Entrance Exam Management";
            this.Load += new EventHandler(this.EESMgtMDI_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
