/*
 * Tests saving, filtering and deleting questions, each starting from emptied tables.
 * SaveQuestion(1, 0) inserts a question, and SaveQuestion(0, id) updates the question with that
 * id.
 */
using System;
using System.Data;
using System.IO;
using Xunit;

namespace LanveTor.Tests
{
    public class QuestionTests
    {
        public QuestionTests()
        {
            Db.Clear();
        }

        static Question NewQuestion(string question, string subject, string picturename = null)
        {
            return new Question(question, "a", "b", "c", "d", "a", subject, picturename);
        }

        static int LastId()
        {
            return Convert.ToInt32(Db.Scalar("SELECT MAX(idquestion) FROM question"));
        }

        [Fact]
        public void APictureIsStoredAndAnEditWithoutOneKeepsIt()
        {
            // The bytes are compared exactly after the round trip through the database.
            byte[] picture = { 137, 80, 78, 71, 0, 255 };
            string file = Path.GetTempFileName();
            File.WriteAllBytes(file, picture);

            Assert.True(NewQuestion("Q1", "Science", file).SaveQuestion(1, 0));
            int id = LastId();
            // Rows[0] is the only question stored.
            Assert.Equal(picture, new Question().GetAllQuestions().Rows[0]["IMAGE"]);

            // The edit passes no picture, and the stored picture must survive it.
            Assert.True(NewQuestion("Q2", "Math").SaveQuestion(0, id));
            DataRow row = new Question().GetAllQuestions().Rows[0];
            Assert.Equal("Q2", row["QUESTION"]);
            Assert.Equal("Math", row["SUBJECT"]);
            Assert.Equal(picture, row["IMAGE"]);
        }

        [Fact]
        public void TheSubjectFilterListsThatSubjectAlone()
        {
            NewQuestion("M1", "Math").SaveQuestion(1, 0);
            NewQuestion("S1", "Science").SaveQuestion(1, 0);

            DataTable dt = new Question().GetAllQuestions("Science");
            // Of the two questions, only the Science one may be listed.
            Assert.Single(dt.Rows);
            Assert.Equal("S1", dt.Rows[0]["QUESTION"]);
            Assert.Equal(2, new Question().GetAllQuestions().Rows.Count);
        }

        [Fact]
        public void ADeleteRemovesTheRow()
        {
            NewQuestion("M1", "Math").SaveQuestion(1, 0);

            Assert.True(new Question().DeleteQuestion(LastId()));

            Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM question"));
        }

        [Fact]
        public void APictureFileThatDoesNotExistStoresNothing()
        {
            // A picture path that cannot be read makes the save return false, and no row is
            // written.
            Assert.False(NewQuestion("M1", "Math", "/nonexistent/picture.png").SaveQuestion(1, 0));

            Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM question"));
        }
    }
}
