/*
 * Checks that settings stored in the database reach SettingsGlobal, both when the main window
 * loads and through SaveSettings followed by GetSettings.
 */
using Xunit;

namespace LanveTor.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void MainWindowLoadsTheStoredSettings()
        {
            // The globals are cleared first, so equal values can only come from the window's load.
            SettingsGlobal.Header1 = null;
            SettingsGlobal.ExamDuration = 0;
            using (EESMgtMDI mdi = new EESMgtMDI())
            {
                mdi.Show();
                Assert.Equal(Db.Scalar("SELECT header1 FROM settings"), SettingsGlobal.Header1);
                Assert.Equal(Db.Scalar("SELECT examduration FROM settings"), SettingsGlobal.ExamDuration);
                mdi.Close();
            }
        }

        [Fact]
        public void SavedSettingsAreReadBack()
        {
            // Arguments in order: passing score, duration, result signatory and designation,
            // summary signatory and designation, semester, two headers, exam, GPA and interview
            // percentages, overall passing score.
            Assert.True(new Settings().SaveSettings(60, 3600, "A. SIGN", "Dean", "B. SIGN", "Registrar", "2ND SEMESTER", "H1", "H2", 50, 25, 25, 75));

            Assert.True(new Settings().GetSettings());
            Assert.Equal(60, SettingsGlobal.PassingScore);
            Assert.Equal(3600, SettingsGlobal.ExamDuration);
            Assert.Equal("Registrar", SettingsGlobal.SummaryDesignation);
            Assert.Equal("H2", SettingsGlobal.Header2);
            Assert.Equal(25f, SettingsGlobal.PercentInterview);
            Assert.Equal(75, SettingsGlobal.OverallPassingScore);

            // The object form carries the saved values that the checks above do not cover.
            Settings s = new Settings().GetSettingsAsObject();
            Assert.Equal("A. SIGN", s.ResultSignatory);
            Assert.Equal("Dean", s.ResultDesignation);
            Assert.Equal("B. SIGN", s.SummarySignatory);
            Assert.Equal("2ND SEMESTER", s.SemAndSY);
            Assert.Equal("H1", s.Header1);
            Assert.Equal(50f, s.PercentExam);
            Assert.Equal(25f, s.PercentGPA);
        }
    }
}
