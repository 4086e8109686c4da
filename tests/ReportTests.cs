/*
 * Runs the report classes into a ReportViewer and checks the text it shows. The constructor
 * empties the tables, saves known settings and loads them into the globals that the reports read.
 * Exam weight 50, GPA 25, interview 25, and a passing mark of 70 drive the admission ratings.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using Xunit;

namespace LanveTor.Tests
{
    public class ReportTests
    {
        readonly ReportViewer viewer = new ReportViewer();

        public ReportTests()
        {
            Db.Clear();
            Assert.True(new Settings().SaveSettings(50, 4800, "R. SIGN", "Dean", "S. SIGN", "Registrar", "1ST SEMESTER", "HEADER ONE", "HEADER TWO", 50, 25, 25, 70));
            Assert.True(new Settings().GetSettings());
        }

        /// <summary>
        /// Writes a taker with its examination and result rows
        /// </summary>
        static void Examinee(string id, string lastname, string dateofexam, int hastaken, int score, float gpa, float interview)
        {
            // The result row is inserted by position, as taker id, GPA and interview.
            Db.Scalar("INSERT INTO taker(idtaker, lastname, firstname) VALUES (@p0, @p1, 'Ana'); " +
                "INSERT INTO examination(idtaker, timeremaining, dateofexam, hastaken, score) VALUES (@p0, 0, @p2, @p3, @p4); " +
                "INSERT INTO result VALUES (@p0, @p5, @p6)", id, lastname, dateofexam, hastaken, score, gpa, interview);
        }

        string Shown()
        {
            // The text of the viewer's first child control is what the report displays.
            return viewer.Controls[0].Text;
        }

        [Fact]
        public void TheExamResultShowsTheItemsWithTheRightAndGivenAnswersAndTheHeader()
        {
            Examinee("T1", "Santos", "2026-05-04", 1, 1, 0, 0);
            // Question 7's right answer is '4', and the taker's recorded answer is '5'.
            Db.Scalar("INSERT INTO question(idquestion, questionitem, choice1, choice2, choice3, choice4, answer, subject) VALUES (7, '2+2?', '3', '4', '5', '6', '4', 'Math'); " +
                "INSERT INTO takerexam VALUES ('T1', 'Math', 1, 7, '5')");

            new ExamReport(viewer, "LanveTor.Reports.ExamReport.rdlc", new ExamTaker("T1", "Santos", "Ana", "", "Female", "BSMT", "", new DateTime(2026, 5, 4), "Main")).RunReport();

            // Expects subject, item number, question, right answer and given answer in that order.
            Assert.Contains("Math\t1\t2+2?\t4\t5", Shown());
            Assert.Contains("T1\tSantos\tAna", Shown());
            Assert.Contains("HEADER ONE\tHEADER TWO\t1ST SEMESTER\tR. SIGN\tDean", Shown());
        }

        [Fact]
        public void TheSummaryListsTheExamineesOfAllDatesOrOfADateRangeWithBothEnds()
        {
            Examinee("T1", "First", "2026-05-04", 1, 30, 0, 0);
            Examinee("T2", "Last", "2026-05-06", 1, 40, 0, 0);
            Examinee("T3", "After", "2026-05-07", 1, 50, 0, 0);
            Examinee("T4", "NotTaken", "2026-05-05", 0, 0, 0, 0);

            new ExamSummary(viewer, "LanveTor.Reports.ExamSummary.rdlc").RunReport();
            Assert.Contains("First\tAna\t\t\t30", Shown());
            Assert.Contains("After", Shown());
            // An examinee who has not taken the exam is left out.
            Assert.DoesNotContain("NotTaken", Shown());

            // The start falls mid-afternoon on the first examinee's day and the end early on the
            // second's, yet both are listed, so the range is compared by date with both ends
            // included.
            new ExamSummary(viewer, "LanveTor.Reports.ExamSummary.rdlc", new DateTime(2026, 5, 4, 15, 0, 0), new DateTime(2026, 5, 6, 9, 0, 0)).RunReport();
            Assert.Contains("First", Shown());
            Assert.Contains("Last\tAna\t\t\t40", Shown());
            Assert.DoesNotContain("After", Shown());
            Assert.Contains("S. SIGN\tRegistrar", Shown());
        }

        [Fact]
        public void TheAdmissionReportRatesBySettingsAndShowsTheSavedMarks()
        {
            Examinee("T1", "Passed", "2026-05-04", 1, 80, 0, 0);
            Examinee("T2", "Failed", "2026-05-04", 1, 60, 70, 80);
            Examinee("T3", "Even", "2026-05-04", 1, 70, 70, 70);
            Examinee("T4", "NotTaken", "2026-05-04", 0, 0, 0, 0);

            Result r = new Result().GetResultAsObject()[0];
            r.GPA = 90;
            r.Interview = 60;
            Assert.True(r.SaveResult());

            List<Result> results = new Result().GetResultAsObject();
            // Three results are returned, because the examinee who has not taken the exam is left
            // out.
            Assert.Equal(3, results.Count);
            Assert.Equal(90f, results[0].GPA);
            Assert.Equal(60f, results[0].Interview);

            new AdmissionReport(viewer, "LanveTor.Reports.AdmissionReport.rdlc").RunReport();
            // 0.5×80 + 0.25×90 + 0.25×60 = 77.5, at least 70, so PASSED; for T2, 30 + 17.5 + 20 =
            // 67.5, so FAILED.
            Assert.Contains("T1\tPassed\tAna\t\t80\t90\t60\t77.5\tPASSED", Shown());
            Assert.Contains("T2\tFailed\tAna\t\t60\t70\t80\t67.5\tFAILED", Shown());
            // 35 + 17.5 + 17.5 = 70 equals the passing mark and is rated PASSED.
            Assert.Contains("T3\tEven\tAna\t\t70\t70\t70\t70\tPASSED", Shown());
        }
    }
}
