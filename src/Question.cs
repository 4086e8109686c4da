/*
 * Manages multiple-choice questions in the MySQL question table. It lists them for display, saves
 * a new or edited question from the object's properties, and deletes one by id. A picture is read
 * from the file named by PictureName and stored as bytes. Leaving PictureName null writes no
 * image, so an edited question keeps its current picture. Each method closes an open connection
 * before opening its own and closes it again before returning normally.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.IO;

namespace LanveTor
{
    class Question: DBase
    {
        #region Properties

        #region Read-Write Properties

        /// <summary>
        /// Gets or sets the QuestionItem value of the question
        /// </summary>
        public string QuestionItem { get; set; }

        /// <summary>
        /// Gets or sets the Choice1 value of the question
        /// </summary>
        public string Choice1 { get; set; }

        /// <summary>
        /// Gets or sets the Choice2 value of the question
        /// </summary>
        public string Choice2 { get; set; }

        /// <summary>
        /// Gets or sets the Choice3 value of the question
        /// </summary>
        public string Choice3 { get; set; }

        /// <summary>
        /// Gets or sets the Choice4 value of the question
        /// </summary>
        public string Choice4 { get; set; }

        /// <summary>
        /// Gets or sets the Answer value of the question
        /// </summary>
        public string Answer { get; set; }

        /// <summary>
        /// Gets or sets the Subject value of the question
        /// </summary>
        public string Subject { get; set; }

        /// <summary>
        /// Gets or sets the Picture value in binary format
        /// </summary>
        public Byte[] Picture { get; set; }

        /// <summary>
        /// Gets or sets the Picture filename
        /// </summary>
        public string PictureName { get; set; }

        #endregion

        #endregion

        #region Methods

        #region Public methods

        /// <summary>
        /// Get all questions
        /// </summary>
        /// <returns>Datatable</returns>
        public DataTable GetAllQuestions()
        {
            if (dbCon.State == ConnectionState.Open)
            {
                this.dbClose();
            }
            // IF(image='',NULL,image) turns an empty stored image into NULL, so callers get DBNull
            // for questions without a picture rather than a zero-length value.
            string sql = "SELECT idquestion as ID, questionitem as QUESTION, choice1 as CHOICE1, choice2 as CHOICE2, choice3 as CHOICE3, choice4 as CHOICE4, answer as ANSWER, subject as SUBJECT, IF(image='',NULL,image) as IMAGE FROM question";
            dbOpen();
            // Fill runs on the connection dbOpen has already opened and leaves it open, so dbClose
            // still has to follow. The adapter is disposed only after the table is filled.
            MySqlDataAdapter da = new MySqlDataAdapter(new MySqlCommand(sql, dbCon));
            DataTable dt = new DataTable();
            da.Fill(dt);
            dbClose();
            da.Dispose();
            return dt;
        }

        /// <summary>
        /// Returns the same columns as the full listing, restricted to one subject matched exactly
        /// through a parameter.
        /// </summary>
        public DataTable GetAllQuestions(string subject)
        {
            if (dbCon.State == ConnectionState.Open)
            {
                this.dbClose();
            }
            string sql = "SELECT idquestion as ID, questionitem as QUESTION, choice1 as CHOICE1, choice2 as CHOICE2, choice3 as CHOICE3, choice4 as CHOICE4, answer as ANSWER, subject as SUBJECT, IF(image='',NULL,image) as IMAGE FROM question WHERE subject=@subject";
            dbOpen();
            MySqlCommand cmd = new MySqlCommand(sql, dbCon);
            cmd.Parameters.AddWithValue("@subject", subject);
            MySqlDataReader dr = cmd.ExecuteReader();
            DataTable dt = new DataTable();
            dt.Load(dr);
            dbClose();
            return dt;
        }


        /// <summary>
        /// Save question
        /// </summary>
        /// <param name="operation">0=edit, 1=new</param>
        /// <returns>True=successful, False=not successful</returns>
        public bool SaveQuestion(int operation, int id)
        {
            // Unlike the taker save, this uses no transaction, because each call runs a single
            // insert or update statement.
            if (DBCon.State == ConnectionState.Open)
            {
                this.dbClose();
            }
            this.dbOpen();
            try
            {
                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = DBCon;
                // The seven text parameters are shared by both insert forms and both update forms
                // below.
                cmd.Parameters.AddWithValue("@questionitem", this.QuestionItem);
                cmd.Parameters.AddWithValue("@choice1", this.Choice1);
                cmd.Parameters.AddWithValue("@choice2", this.Choice2);
                cmd.Parameters.AddWithValue("@choice3", this.Choice3);
                cmd.Parameters.AddWithValue("@choice4", this.Choice4);
                cmd.Parameters.AddWithValue("@answer", this.Answer);
                cmd.Parameters.AddWithValue("@subject", this.Subject);
                // operation 1 inserts and ignores id. Any other value updates the row whose
                // idquestion equals id; an id with no row updates nothing yet still returns true.
                if (operation == 1)
                {
                    if (this.PictureName != null)
                    {
                        cmd.CommandText = "INSERT INTO question(questionitem, choice1, choice2, choice3, choice4, answer, subject, image) "
                                                + "VALUES (@questionitem, @choice1, @choice2, @choice3, @choice4, @answer, @subject, @file)";
                        // The file is read before anything executes. A missing or unreadable file
                        // throws, the catch returns false, and nothing is written.
                        cmd.Parameters.AddWithValue("@file", File.ReadAllBytes(this.PictureName));
                    }
                    else
                    {
                        // Without a picture the image column is left out, so the new row takes
                        // that column's default.
                        cmd.CommandText = "INSERT INTO question(questionitem, choice1, choice2, choice3, choice4, answer, subject) "
                                                + "VALUES (@questionitem, @choice1, @choice2, @choice3, @choice4, @answer, @subject)";
                    }
                }
                else
                {
                    if (this.PictureName != null)
                    {
                        cmd.CommandText = "UPDATE question SET questionitem=@questionitem, choice1=@choice1, choice2=@choice2, choice3=@choice3" +
                        ", choice4=@choice4, answer=@answer, subject=@subject, image=@file WHERE idquestion=" + id;

                        cmd.Parameters.AddWithValue("@file", File.ReadAllBytes(this.PictureName));
                    }
                    else
                    {
                        // Leaving image out of this update keeps whatever picture the question
                        // already has.
                        cmd.CommandText = "UPDATE question SET questionitem=@questionitem, choice1=@choice1, choice2=@choice2, choice3=@choice3" +
                       ", choice4=@choice4, answer=@answer, subject=@subject WHERE idquestion=" + id;
                    }
                }
                cmd.ExecuteNonQuery();
                dbClose();
                return true;
            }
            catch (Exception)
            {
                // Any failure, whether from a file read or the database, is reported only as
                // false. The exception is not rethrown.
                dbClose();
                return false;
            }
        }

        /// <summary>
        /// Delete question
        /// </summary>
        /// <returns>True=successful, False=not successful</returns>
        public bool DeleteQuestion(int id)
        {
            if (DBCon.State == ConnectionState.Open)
            {
                this.dbClose();
            }
            this.dbOpen();
            try
            {
                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = DBCon;
                // Deleting an id that does not exist affects no rows and still returns true.
                cmd.CommandText = "DELETE FROM question WHERE idquestion=" + id;
                cmd.ExecuteNonQuery();
                dbClose();
                return true;
            }
            catch (Exception)
            {
                dbClose();
                return false;
            }
        }

        #endregion
        #endregion

        #region Constructors

        public Question()
        {

        }

        /// <summary>
        /// This constructor leaves PictureName null, so SaveQuestion writes no image.
        /// </summary>
        public Question(string question, string choice1, string choice2, string choice3, string choice4, string answer, string subject)
        {
            this.QuestionItem = question;
            this.Choice1 = choice1;
            this.Choice2 = choice2;
            this.Choice3 = choice3;
            this.Choice4 = choice4;
            this.Answer = answer;
            this.Subject = subject;
        }

        /// <summary>
        /// picturename is stored in PictureName, which SaveQuestion reads as a file path.
        /// </summary>
        public Question(string question, string choice1, string choice2, string choice3, string choice4, string answer, string subject, string picturename)
        {
            this.QuestionItem = question;
            this.Choice1 = choice1;
            this.Choice2 = choice2;
            this.Choice3 = choice3;
            this.Choice4 = choice4;
            this.Answer = answer;
            this.Subject = subject;
            this.PictureName = picturename;
        }

        #endregion
    }
}
