/*
 * Tests ExamTaker against the test database, running one at a time because Db turns off parallel
 * runs. The constructor empties the tables, sets the exam duration and adds three Math questions
 * and one Science question. Tests then register takers and check the rows with direct SQL.
 */
using System;
using System.Data;
using Xunit;

namespace LanveTor.Tests
{
    public class ExamTakerTests
    {
        public ExamTakerTests()
        {
            Db.Clear();
            // The registration test expects the new examination row's time remaining to equal this
            // value.
            SettingsGlobal.ExamDuration = 4200;
            Db.Scalar("INSERT INTO question(questionitem, choice1, choice2, choice3, choice4, answer, subject) VALUES " +
                "('M1','a','b','c','d','a','Math'), ('M2','a','b','c','d','a','Math'), ('M3','a','b','c','d','a','Math'), ('S1','a','b','c','d','a','Science')");
        }

        /// <summary>
        /// Builds a taker whose data is fixed except for the id and last name.
        /// </summary>
        static ExamTaker Taker(string id, string lastname)
        {
            return new ExamTaker(id, lastname, "Maria", "Cruz", "Female", "BSMT", "Sample High", new DateTime(2026, 5, 4), "Main");
        }

        static string Items(string subject)
        {
            // Gives a subject's items as "number:question id" pairs in item order, for example
            // "1:12,2:15,3:14", or an empty string when the subject has no items.
            return Convert.ToString(Db.Scalar("SELECT CAST(GROUP_CONCAT(questionitemno, ':', idquestion ORDER BY questionitemno) AS CHAR) FROM takerexam WHERE subject=@p0", subject));
        }

        static long Count(string table)
        {
            // The argument is pasted after FROM, so callers can add a WHERE clause to it.
            return Convert.ToInt64(Db.Scalar("SELECT COUNT(*) FROM " + table));
        }

        [Fact]
        public void RegisteringGivesEachSubjectsQuestionsOnceAndTheExamAndResultRows()
        {
            // The tests pass 1 to SaveExamTaker when registering and 0 when editing.
            Assert.True(Taker("T1", "Santos").SaveExamTaker(1));

            // The three Math items are numbered 1 to 3 with no gaps.
            Assert.Equal("1,2,3", Db.Scalar("SELECT CAST(GROUP_CONCAT(questionitemno ORDER BY questionitemno) AS CHAR) FROM takerexam WHERE subject='Math'"));
            // The same set of Math question ids is used, so each question appears once whatever
            // order the items take.
            Assert.Equal(Db.Scalar("SELECT CAST(GROUP_CONCAT(idquestion ORDER BY idquestion) AS CHAR) FROM question WHERE subject='Math'"),
                Db.Scalar("SELECT CAST(GROUP_CONCAT(idquestion ORDER BY idquestion) AS CHAR) FROM takerexam WHERE subject='Math'"));
            Assert.Equal("1:" + Db.Scalar("SELECT idquestion FROM question WHERE subject='Science'"), Items("Science"));
            // A subject with no questions gets no items.
            Assert.Equal("", Items("English"));
            Assert.Equal(4200, Db.Scalar("SELECT timeremaining FROM examination WHERE idtaker='T1'"));
            Assert.Equal(new DateTime(2026, 5, 4), Db.Scalar("SELECT dateofexam FROM examination WHERE idtaker='T1'"));
            Assert.Equal(1L, Count("result WHERE idtaker='T1'"));
        }

        [Fact]
        public void CheckTakerNumberCountsTheTakersAddedToday()
        {
            Taker("T1", "Santos").SaveExamTaker(1);
            Taker("T2", "Reyes").SaveExamTaker(1);
            // This taker is inserted with yesterday's date, so it must not be counted.
            Db.Scalar("INSERT INTO taker(idtaker, lastname, dateadded) VALUES ('T0', 'Old', NOW() - INTERVAL 1 DAY)");

            Assert.Equal(2, new ExamTaker().CheckTakerNumber());
        }

        [Fact]
        public void GetExamTakerMatchesTheStartOfTheLastName()
        {
            Taker("T1", "Santos").SaveExamTaker(1);
            Taker("T2", "Sanchez").SaveExamTaker(1);
            Taker("T3", "Asan").SaveExamTaker(1);

            // "Asan" contains "san" but does not start with it, so only two takers match.
            DataTable dt = new ExamTaker().GetExamTaker("San");
            Assert.Equal(new[] { "T1", "T2" }, new[] { dt.Rows[0]["ID"], dt.Rows[1]["ID"] });
            Assert.Equal(2, dt.Rows.Count);
            // An empty search matches every taker.
            Assert.Equal(3, new ExamTaker().GetExamTaker("").Rows.Count);
            Assert.Equal(3, new ExamTaker().GetAllExamTakers().Rows.Count);
        }

        [Fact]
        public void AnEditChangesThePersonalDataAndExamDateAndKeepsTheItems()
        {
            Taker("T1", "Santos").SaveExamTaker(1);
            string items = Items("Math");

            ExamTaker t = Taker("T1", "Santiago");
            t.Campus = "North";
            t.DateOfExam = new DateTime(2026, 6, 1);
            Assert.True(t.SaveExamTaker(0));

            Assert.Equal("Santiago", Db.Scalar("SELECT lastname FROM taker WHERE idtaker='T1'"));
            Assert.Equal("North", Db.Scalar("SELECT campus FROM taker WHERE idtaker='T1'"));
            Assert.Equal(new DateTime(2026, 6, 1), Db.Scalar("SELECT dateofexam FROM examination WHERE idtaker='T1'"));
            // Editing keeps the drawn items, and the count of 4 (three Math and one Science) shows
            // that none were added.
            Assert.Equal(items, Items("Math"));
            Assert.Equal(4L, Count("takerexam"));
        }

        [Fact]
        public void ADeleteLeavesNoRowInTheFourTables()
        {
            Taker("T1", "Santos").SaveExamTaker(1);

            Assert.True(new ExamTaker().DeleteExamTaker("T1"));

            Assert.Equal(0L, Count("taker") + Count("takerexam") + Count("examination") + Count("result"));
        }

        [Fact]
        public void RegisteringAnIdThatExistsReturnsFalseAndWritesNothingMore()
        {
            Taker("T1", "Santos").SaveExamTaker(1);

            // Every count below matches a single registration, so the refused one wrote nothing.
            Assert.False(Taker("T1", "Reyes").SaveExamTaker(1));

            Assert.Equal("Santos", Db.Scalar("SELECT lastname FROM taker WHERE idtaker='T1'"));
            Assert.Equal(4L, Count("takerexam"));
            Assert.Equal(1L, Count("examination"));
            Assert.Equal(1L, Count("result"));
        }
    }
}
