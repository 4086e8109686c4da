/*
 * Stores exam takers and their exam setup in MySQL and reads them back for listing. Saving a new
 * taker runs one transaction: it inserts the person, a shuffled numbering of every Math, Science
 * and English question, an examination row with the configured duration and exam date, and an
 * empty result row. Editing updates only the person fields and the exam date. Deletion removes the
 * taker's rows from four tables together. Each public method closes an already open connection,
 * opens a fresh one, and closes it again on normal return.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Linq;

namespace LanveTor
{
    public class ExamTaker : Person
    {
        #region Properties

        #region Read-Write Properties

        /// <summary>
        /// Gets or sets the course applied by the exam taker
        /// </summary>
        public string CourseApplied { get; set; }
        /// <summary>
        /// Gets or sets the campus where the exam taker applies
        /// </summary>
        public string Campus { get; set; }

        /// <summary>
        /// Gets or sets the school last attended by the exam taker
        /// </summary>
        public string SchoolLastAttended { get; set; }

        /// <summary>
        /// Gets or sets the date of exam
        /// </summary>
        public DateTime DateOfExam { get; set; }

        #endregion

        #endregion

        #region Methods

        #region Private methods

        /// <summary>
        /// Randomize the items
        /// </summary>
        private int RandomizeItems(int numberofitems, Random random, int[] items)
        {
            // Returns a random 1-based slot whose entry in items is still 0, drawing again while
            // the chosen slot is taken. Callers must keep at least one zero slot and store only
            // nonzero values, since 0 marks a free slot. Example: with items=[0,7,0], a draw of 1
            // gives slot 2, which is taken, so it draws again; a draw of 2 gives slot 3, which is
            // free and is returned.
            int i;
            // random.Next(n) yields 0 to n-1, so adding 1 makes the slot number run 1 to n.
            // Callers subtract 1 again to index the array.
            i = random.Next(numberofitems) + 1;
            if (items[i - 1] != 0)
            {
                i = RandomizeItems(numberofitems, random, items);
            }
            return i;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Check what is the number of the taker for that day
        /// </summary>
        /// <returns></returns>
        public int CheckTakerNumber()
        {
            // An open connection is closed first so the following dbOpen always starts from a
            // closed connection. The same guard opens every public method here.
            if (dbCon.State == ConnectionState.Open)
            {
                this.dbClose();
            }

            // Matches month, day and year separately against the local clock, so only takers added
            // on today's date count. Example: before the first registration of the day the result
            // is 0; after three it is 3.
            string sql = "SELECT idtaker FROM taker WHERE MONTH(dateadded)=" + DateTime.Now.Month + " AND DAY(dateadded)=" + DateTime.Now.Day + " AND YEAR(dateadded)=" + DateTime.Now.Year;
            this.dbOpen();
            MySqlDataReader dr = new MySqlCommand(sql, dbCon).ExecuteReader();
            DataTable dt = new DataTable();
            // Load reads the whole result into the table before the connection is closed, so the
            // row count below stays valid after dbClose.
            dt.Load(dr);
            dbClose();

            return dt.Rows.Count;
        }

        /// <summary>
        /// Get all exam takers
        /// </summary>
        /// <returns>Datatable</returns>
        public DataTable GetAllExamTakers()
        {
            if (dbCon.State == ConnectionState.Open)
            {
                this.dbClose();
            }

            // The inner join leaves out any taker without an examination row. hastaken 0 shows as
            // FALSE and any other value as TRUE. DATE() drops the time part of the exam date. The
            // aliases, some with spaces, become the DataTable column names.
            string sql = @"SELECT taker.idtaker as ID, lastname as 'LAST NAME', firstname as 'FIRST NAME', middlename as 'MIDDLE NAME', gender as GENDER, courseapplied as 'COURSE APPLIED', campus as CAMPUS, IF(hastaken=0,'FALSE','TRUE') as 'HAS TAKEN EXAM', score as SCORE, DATE(dateofexam) as 'EXAM DATE', schoollastattended as 'SCHOOL LAST ATTENDED' " +
                        @"FROM taker INNER JOIN examination ON taker.idtaker=examination.idtaker " +
                        @"ORDER BY taker.idtaker";
            this.dbOpen();
            MySqlDataReader dr = new MySqlCommand(sql, this.dbCon).ExecuteReader();
            DataTable dt = new DataTable();
            dt.Load(dr);
            this.dbClose();
            return dt;
        }

        /// <summary>
        /// Get exam taker using the last name
        /// </summary>
        /// <param name="lastname"></param>
        /// <returns></returns>
        public DataTable GetExamTaker(string lastname)
        {
            if (dbCon.State == ConnectionState.Open)
            {
                this.dbClose();
            }

            string sql = @"SELECT taker.idtaker as ID, lastname as 'LAST NAME', firstname as 'FIRST NAME', middlename as 'MIDDLE NAME', gender as GENDER, courseapplied as 'COURSE APPLIED', campus as CAMPUS, IF(hastaken=0,'FALSE','TRUE') as 'HAS TAKEN EXAM', score as SCORE, DATE(dateofexam) as 'EXAM DATE', schoollastattended as 'SCHOOL LAST ATTENDED' " +
                @"FROM taker INNER JOIN examination ON taker.idtaker=examination.idtaker WHERE lastname LIKE @lastname " +
                @"ORDER BY taker.idtaker";
            this.dbOpen();
            MySqlCommand cmd = new MySqlCommand(sql, this.dbCon);
            // The trailing % turns this into a prefix match: "Sant" also finds "Santos". An empty
            // lastname becomes "%" and lists every taker that has an examination row.
            cmd.Parameters.AddWithValue("@lastname", lastname + "%");
            MySqlDataReader dr = cmd.ExecuteReader();
            DataTable dt = new DataTable();
            dt.Load(dr);
            this.dbClose();
            return dt;
        }

        /// <summary>
        /// Save exam taker
        /// </summary>
        /// <param name="operation">0=edit, 1=new</param>
        /// <returns>True=successful, False=not successful</returns>
        public bool SaveExamTaker(int operation)
        {
            int[] items = new int[1];
            if (DBCon.State == ConnectionState.Open)
            {
                this.dbClose();
            }
            this.dbOpen();
            // Every statement below runs inside this transaction. A failure in any insert or
            // update rolls back all earlier ones from the same call.
            MySqlTransaction tr = DBCon.BeginTransaction();

            try
            {
                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = DBCon;
                cmd.Transaction = tr;
                // These parameters are added once and shared by every CommandText assigned later,
                // including the item inserts that reference only @idtaker.
                cmd.Parameters.AddWithValue("@idtaker", this.Id);
                cmd.Parameters.AddWithValue("@lastname", this.LastName);
                cmd.Parameters.AddWithValue("@firstname", this.FirstName);
                cmd.Parameters.AddWithValue("@middlename", this.MiddleName);
                cmd.Parameters.AddWithValue("@gender", this.Gender);
                cmd.Parameters.AddWithValue("@courseapplied", this.CourseApplied);
                cmd.Parameters.AddWithValue("@schoollastattended", this.SchoolLastAttended);
                cmd.Parameters.AddWithValue("@campus", this.Campus);

                // Only operation 1 inserts; any other value, not just 0, takes the edit path.
                if (operation == 1)
                {
                    cmd.CommandText = "INSERT INTO taker(idtaker, lastname, firstname, middlename, gender, courseapplied, schoollastattended, campus) "
                                            + "VALUES (@idtaker, @lastname, @firstname, @middlename, @gender, @courseapplied, @schoollastattended, @campus)";
                    cmd.ExecuteNonQuery();

                    #region Insert Math Item Nos.

                    // The first column of each returned row is taken as the question id and stored
                    // as idquestion in the taker's assignments.
                    cmd.CommandText = "SELECT * FROM question WHERE subject='Math'";
                    // The using block closes the reader before the inserts below run on the same
                    // connection. MySQL Connector/NET allows only one open reader per connection.
                    using (MySqlDataReader dr = cmd.ExecuteReader())
                    {
                        if (dr.HasRows)
                        {
                            DataTable dt = new DataTable();
                            dt.Load(dr);
                            // The array is sized to the number of questions, and the loop acts as
                            // a shuffle. Each row's id goes into a random free slot, and the slot
                            // position later becomes the item number. Before row i is placed only
                            // i slots are filled, so RandomizeItems always finds a free one.
                            // Example: ids 11, 12, 13 with draws filling slots 2, 3, 1 give
                            // items=[13,11,12].
                            items = new int[dt.Rows.Count];
                            Random r = new Random();
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                int newItem = RandomizeItems(dt.Rows.Count, r, items);
                                items[newItem - 1] = Convert.ToInt32(dt.Rows[i][0]);
                            }
                        }
                        else
                        {
                            // When a subject has no questions the array is empty, so no item rows
                            // are written for it.
                            items = new int[0];
                        }
                    }

                    for (int i=0;i<items.Length;i++)
                    {
                        // Item numbers run from 1 in slot order. With items=[13,11,12], item 1 is
                        // question 13 and item 3 is question 12.
                        cmd.CommandText = "INSERT INTO takerexam(idtaker, subject, questionitemno, idquestion) VALUES (@idtaker,'Math'," + (i + 1) + "," + items[i] + ")";
                        cmd.ExecuteNonQuery();
                    }

                    #endregion

                    #region Insert Science Item Nos.

                    // Same shuffle as for Math, with a fresh array and Random for the Science
                    // questions. Numbering starts again at 1.
                    cmd.CommandText = "SELECT * FROM question WHERE subject='Science'";
                    using (MySqlDataReader dr = cmd.ExecuteReader())
                    {
                        if (dr.HasRows)
                        {
                            DataTable dt = new DataTable();
                            dt.Load(dr);
                            items = new int[dt.Rows.Count];
                            Random r = new Random();
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                int newItem = RandomizeItems(dt.Rows.Count, r, items);
                                items[newItem - 1] = Convert.ToInt32(dt.Rows[i][0]);
                            }
                        }
                        else
                        {
                            items = new int[0];
                        }
                    }

                    for (int i = 0; i < items.Length; i++)
                    {
                        cmd.CommandText = "INSERT INTO takerexam(idtaker, subject, questionitemno, idquestion) VALUES (@idtaker,'Science'," + (i + 1) + "," + items[i] + ")";
                        cmd.ExecuteNonQuery();
                    }

                    #endregion

                    #region Insert English Item Nos.

                    // Same shuffle again for English. Each subject therefore has its own item
                    // numbers starting at 1.
                    cmd.CommandText = "SELECT * FROM question WHERE subject='English'";
                    using (MySqlDataReader dr = cmd.ExecuteReader())
                    {
                        if (dr.HasRows)
                        {
                            DataTable dt = new DataTable();
                            dt.Load(dr);
                            items = new int[dt.Rows.Count];
                            Random r = new Random();
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                int newItem = RandomizeItems(dt.Rows.Count, r, items);
                                items[newItem - 1] = Convert.ToInt32(dt.Rows[i][0]);
                            }
                        }
                        else
                        {
                            items = new int[0];
                        }
                    }

                    for (int i = 0; i < items.Length; i++)
                    {
                        cmd.CommandText = "INSERT INTO takerexam(idtaker, subject, questionitemno, idquestion) VALUES (@idtaker,'English'," + (i + 1) + "," + items[i] + ")";
                        cmd.ExecuteNonQuery();
                    }

                    #endregion

                    // timeremaining starts at SettingsGlobal.ExamDuration. @dateofexam is added
                    // just before this statement because only this insert and the edit-path update
                    // use it.
                    cmd.CommandText = "INSERT INTO examination(idtaker,timeremaining,dateofexam) VALUES (@idtaker," + SettingsGlobal.ExamDuration + ", @dateofexam)";
                    cmd.Parameters.AddWithValue("@dateofexam", this.DateOfExam);
                    cmd.ExecuteNonQuery();
                    // An empty result row is created for the new taker in the same transaction as
                    // the examination row.
                    cmd.CommandText = "INSERT INTO result(idtaker) VALUES (@idtaker)";
                    cmd.ExecuteNonQuery();
                }
                else
                {
                    // Editing leaves question assignments, time remaining and result untouched;
                    // only the person fields and the exam date change. An Id that matches no row
                    // updates nothing and still returns true.
                    cmd.CommandText = "UPDATE taker SET firstname=@firstname, middlename=@middlename, lastname=@lastname, gender=@gender, courseapplied=" +
                        "@courseapplied, schoollastattended=@schoollastattended,campus=@campus WHERE idtaker=@idtaker";
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "UPDATE examination SET dateofexam=@dateofexam WHERE idtaker=@idtaker";
                    cmd.Parameters.AddWithValue("@dateofexam", this.DateOfExam);
                    cmd.ExecuteNonQuery();
                }

                // Commit comes before dbClose so the writes are kept. The catch instead rolls back
                // and returns false without rethrowing, so callers learn of a failure only from
                // the return value.
                tr.Commit();
                dbClose();
                return true;
            }
            catch (Exception)
            {
                tr.Rollback();
                dbClose();
                return false;
            }
        }

        /// <summary>
        /// Delete exam taker
        /// </summary>
        /// <returns>True=successful, False=not successful</returns>
        public bool DeleteExamTaker(string id)
        {
            if (DBCon.State == ConnectionState.Open)
            {
                this.dbClose();
            }
            this.dbOpen();
            // All four deletes share this transaction and the @idtaker parameter, so either every
            // row for the id is removed or none is. An id with no rows still commits and returns
            // true.
            MySqlTransaction tr = DBCon.BeginTransaction();

            try
            {
                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = DBCon;
                cmd.Transaction = tr;
                cmd.Parameters.AddWithValue("@idtaker", id);
                cmd.CommandText = "DELETE FROM examination WHERE idtaker=@idtaker";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "DELETE FROM takerexam WHERE idtaker=@idtaker";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "DELETE FROM taker WHERE idtaker=@idtaker";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "DELETE FROM result WHERE idtaker=@idtaker";
                cmd.ExecuteNonQuery();

                tr.Commit();
                dbClose();
                return true;
            }
            catch (Exception)
            {
                tr.Rollback();
                dbClose();
                return false;
            }
        }

        #endregion
        #endregion

        #region Constructors

        public ExamTaker()
        {

        }

        /// <summary>
        /// The argument order differs from the property order: school last attended comes before
        /// the exam date, and campus is last.
        /// </summary>
        public ExamTaker(string id, string lastname, string firstname, string middlename, string gender, string courseapplied, string schoollastattended, DateTime dateofexam, string campus)
            : base(id, lastname, firstname, middlename, gender)
        {
            this.CourseApplied = courseapplied;
            this.SchoolLastAttended = schoollastattended;
            this.DateOfExam = dateofexam;
            this.Campus = campus;
        }

        #endregion
    }
}
