/*
 * Reads exam takers who have taken the exam, joined with their examination rows, into a list of
 * name, gender and score entries for the summary report. One overload returns all such takers; the
 * other limits them to a range of exam dates. Both order the rows by taker id. The connection is
 * closed in a finally block, so it is released even when reading throws.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;

namespace LanveTor
{
    class ExamineeReportItem : Person
    {
        #region properties

        #region read-write

        /// <summary>
        /// Gets or sets the examinee score
        /// </summary>
        public int Score { get; set; }

        #endregion

        #endregion

        #region methods

        #region public methods

        /// <summary>
        /// Get all examinee
        /// </summary>
        /// <returns></returns>
        public List<ExamineeReportItem> GetAllExaminee()
        {
            if (dbCon.State == System.Data.ConnectionState.Open)
            {
                this.dbClose();
            }

            List<ExamineeReportItem> lstreport = new List<ExamineeReportItem>();
            string sql;
            MySqlDataReader dr;

            // Only rows with hastaken=1 are listed. A taker without an examination row is dropped
            // by the inner join.
            sql = "SELECT * FROM taker INNER JOIN examination ON taker.idtaker=examination.idtaker WHERE hastaken=1 ORDER BY taker.idtaker";
            this.dbOpen();
            try
            {
                dr = new MySqlCommand(sql, dbCon).ExecuteReader();

                while (dr.Read())
                {
                    // Each row becomes a new item carrying only the name fields, gender and score.
                    // Id stays unset because the report does not read it here.
                    ExamineeReportItem r = new ExamineeReportItem();
                    r.LastName = dr["lastname"].ToString();
                    r.FirstName = dr["firstname"].ToString();
                    r.MiddleName = dr["middlename"].ToString();
                    r.Gender = dr["gender"].ToString();
                    // A NULL score reads as an empty string, which Convert.ToInt32 rejects with a
                    // FormatException. The finally block still closes the connection, and the
                    // exception reaches the caller.
                    r.Score = Convert.ToInt32(dr["score"].ToString());
                    lstreport.Add(r);
                }
            }
            finally
            {
                this.dbClose();
            }

            return lstreport;

        }

        /// <summary>
        /// Get all examinee
        /// </summary>
        /// <returns></returns>
        public List<ExamineeReportItem> GetAllExaminee(DateTime fromDate, DateTime toDate)
        {
            if (dbCon.State == System.Data.ConnectionState.Open)
            {
                this.dbClose();
            }

            List<ExamineeReportItem> lstreport = new List<ExamineeReportItem>();
            string sql;
            MySqlDataReader dr;

            // DATE() drops the times of both parameters, and BETWEEN includes both ends. A
            // fromDate later than toDate returns an empty list.
            sql = "SELECT * FROM taker INNER JOIN examination ON taker.idtaker=examination.idtaker WHERE (dateofexam BETWEEN DATE(@fromdate) AND DATE(@todate)) AND hastaken=1 ORDER BY taker.idtaker";
            this.dbOpen();
            try
            {
                MySqlCommand cmd = new MySqlCommand(sql, dbCon);
                // Both dates are bound as parameters, so their values never become part of the SQL
                // text.
                cmd.Parameters.AddWithValue("@fromdate", fromDate);
                cmd.Parameters.AddWithValue("@todate", toDate);
                dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    ExamineeReportItem r = new ExamineeReportItem();
                    r.LastName = dr["lastname"].ToString();
                    r.FirstName = dr["firstname"].ToString();
                    r.MiddleName = dr["middlename"].ToString();
                    r.Gender = dr["gender"].ToString();
                    r.Score = Convert.ToInt32(dr["score"].ToString());
                    lstreport.Add(r);
                }
            }
            finally
            {
                this.dbClose();
            }

            return lstreport;

        }

        #endregion

        #endregion
    }
}
