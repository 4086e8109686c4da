using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;

namespace LanveTor
{
    /// <summary>
    /// Row of the exam result report: an item given to a taker, its right answer and the taker's.
    /// </summary>
    class ExamReportItem : DBase
    {
        #region properties

        #region read-write

        /// <summary>
        /// Gets or sets the subject of the item
        /// </summary>
        public string Subject { get; set; }

        /// <summary>
        /// Gets or sets the item number within the subject
        /// </summary>
        public int QuestionItemNo { get; set; }

        /// <summary>
        /// Gets or sets the question
        /// </summary>
        public string QuestionItem { get; set; }

        /// <summary>
        /// Gets or sets the right answer
        /// </summary>
        public string Answer { get; set; }

        /// <summary>
        /// Gets or sets the answer the taker gave
        /// </summary>
        public string TakerAnswer { get; set; }

        #endregion

        #endregion

        #region methods

        #region public methods

        /// <summary>
        /// Get the items of an exam taker
        /// </summary>
        /// <returns></returns>
        public List<ExamReportItem> GetExamReportItems(string idtaker)
        {
            if (dbCon.State == ConnectionState.Open)
            {
                this.dbClose();
            }

            List<ExamReportItem> lstitem = new List<ExamReportItem>();
            string sql = "SELECT takerexam.subject, questionitemno, questionitem, question.answer, takerexam.answer AS takeranswer FROM takerexam " +
                "INNER JOIN question ON takerexam.idquestion=question.idquestion WHERE idtaker=@idtaker ORDER BY takerexam.subject, questionitemno";
            this.dbOpen();
            MySqlCommand cmd = new MySqlCommand(sql, dbCon);
            cmd.Parameters.AddWithValue("@idtaker", idtaker);
            MySqlDataReader dr = cmd.ExecuteReader();

            while (dr.Read())
            {
                ExamReportItem r = new ExamReportItem();
                r.Subject = dr["subject"].ToString();
                r.QuestionItemNo = Convert.ToInt32(dr["questionitemno"]);
                r.QuestionItem = dr["questionitem"].ToString();
                r.Answer = dr["answer"].ToString();
                r.TakerAnswer = dr["takeranswer"].ToString();
                lstitem.Add(r);
            }
            this.dbClose();

            return lstitem;
        }

        #endregion

        #endregion
    }
}
