using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;

namespace LanveTor
{
    /// <summary>
    /// Admission result of an examinee: exam score, GPA and interview marks, weighted by the
    /// settings' percentages into a rating that passes or fails.
    /// </summary>
    class Result : Person
    {
        #region Properties

        #region Read-Write Properties

        /// <summary>
        /// Gets or sets the exam score
        /// </summary>
        public int Score { get; set; }

        /// <summary>
        /// Gets or sets the GPA
        /// </summary>
        public float GPA { get; set; }

        /// <summary>
        /// Gets or sets the interview mark
        /// </summary>
        public float Interview { get; set; }

        #endregion

        #region Read-Only Properties

        /// <summary>
        /// Gets the rating: score, GPA and interview weighted by the percentages in SettingsGlobal
        /// </summary>
        public float Rating
        {
            get
            {
                return this.Score * SettingsGlobal.PercentExam / 100 + this.GPA * SettingsGlobal.PercentGPA / 100 + this.Interview * SettingsGlobal.PercentInterview / 100;
            }
        }

        /// <summary>
        /// Gets PASSED when the rating reaches the overall passing score, else FAILED
        /// </summary>
        public string Remarks
        {
            get { return this.Rating >= SettingsGlobal.OverallPassingScore ? "PASSED" : "FAILED"; }
        }

        #endregion

        #endregion

        #region Methods

        #region Public methods

        /// <summary>
        /// Get the results of all takers who have taken the exam
        /// </summary>
        /// <returns></returns>
        public List<Result> GetResultAsObject()
        {
            if (dbCon.State == ConnectionState.Open)
            {
                this.dbClose();
            }

            List<Result> lstresult = new List<Result>();
            string sql = "SELECT * FROM taker INNER JOIN examination ON taker.idtaker=examination.idtaker INNER JOIN result ON taker.idtaker=result.idtaker " +
                "WHERE hastaken=1 ORDER BY taker.idtaker";
            this.dbOpen();
            try
            {
                MySqlDataReader dr = new MySqlCommand(sql, dbCon).ExecuteReader();

                while (dr.Read())
                {
                    Result r = new Result();
                    r.Id = dr["idtaker"].ToString();
                    r.LastName = dr["lastname"].ToString();
                    r.FirstName = dr["firstname"].ToString();
                    r.MiddleName = dr["middlename"].ToString();
                    r.Gender = dr["gender"].ToString();
                    r.Score = Convert.ToInt32(dr["score"]);
                    r.GPA = Convert.ToSingle(dr["gpa"]);
                    r.Interview = Convert.ToSingle(dr["interview"]);
                    lstresult.Add(r);
                }
            }
            finally
            {
                this.dbClose();
            }

            return lstresult;
        }

        /// <summary>
        /// Save the GPA and interview marks of this taker
        /// </summary>
        /// <returns>True=successful, False=not successful</returns>
        public bool SaveResult()
        {
            if (DBCon.State == ConnectionState.Open)
            {
                this.dbClose();
            }
            this.dbOpen();
            try
            {
                MySqlCommand cmd = new MySqlCommand("UPDATE result SET gpa=@gpa, interview=@interview WHERE idtaker=@idtaker", DBCon);
                cmd.Parameters.AddWithValue("@gpa", this.GPA);
                cmd.Parameters.AddWithValue("@interview", this.Interview);
                cmd.Parameters.AddWithValue("@idtaker", this.Id);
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
    }
}
