using MySql.Data.MySqlClient;
using System;
using System.Data;

namespace LanveTor
{
    /// <summary>
    /// The one row of settings: read into SettingsGlobal, saved from frmSettings and handed to the
    /// reports as their dsSettings.
    /// </summary>
    class Settings : DBase
    {
        #region Properties

        #region Read-Write Properties

        /// <summary>
        /// Gets or sets the passing score of the exam
        /// </summary>
        public int PassingScore { get; set; }

        /// <summary>
        /// Gets or sets the exam duration in seconds
        /// </summary>
        public int ExamDuration { get; set; }

        /// <summary>
        /// Gets or sets the signatory of the exam result report
        /// </summary>
        public string ResultSignatory { get; set; }

        /// <summary>
        /// Gets or sets the designation of the exam result report's signatory
        /// </summary>
        public string ResultDesignation { get; set; }

        /// <summary>
        /// Gets or sets the signatory of the summary reports
        /// </summary>
        public string SummarySignatory { get; set; }

        /// <summary>
        /// Gets or sets the designation of the summary reports' signatory
        /// </summary>
        public string SummaryDesignation { get; set; }

        /// <summary>
        /// Gets or sets the semester and school year
        /// </summary>
        public string SemAndSY { get; set; }

        /// <summary>
        /// Gets or sets the first header of the reports
        /// </summary>
        public string Header1 { get; set; }

        /// <summary>
        /// Gets or sets the second header of the reports
        /// </summary>
        public string Header2 { get; set; }

        /// <summary>
        /// Gets or sets the weight of the exam score in the rating, in percent
        /// </summary>
        public float PercentExam { get; set; }

        /// <summary>
        /// Gets or sets the weight of the GPA in the rating, in percent
        /// </summary>
        public float PercentGPA { get; set; }

        /// <summary>
        /// Gets or sets the weight of the interview in the rating, in percent
        /// </summary>
        public float PercentInterview { get; set; }

        /// <summary>
        /// Gets or sets the rating needed to pass
        /// </summary>
        public int OverallPassingScore { get; set; }

        #endregion

        #endregion

        #region Methods

        #region Public methods

        /// <summary>
        /// Read the settings into SettingsGlobal
        /// </summary>
        /// <returns>True=successful, False=not successful</returns>
        public bool GetSettings()
        {
            try
            {
                Settings s = this.GetSettingsAsObject();
                SettingsGlobal.PassingScore = s.PassingScore;
                SettingsGlobal.ExamDuration = s.ExamDuration;
                SettingsGlobal.ResultSignatory = s.ResultSignatory;
                SettingsGlobal.ResultDesignation = s.ResultDesignation;
                SettingsGlobal.SummarySignatory = s.SummarySignatory;
                SettingsGlobal.SummaryDesignation = s.SummaryDesignation;
                SettingsGlobal.SemAndSY = s.SemAndSY;
                SettingsGlobal.Header1 = s.Header1;
                SettingsGlobal.Header2 = s.Header2;
                SettingsGlobal.PercentExam = s.PercentExam;
                SettingsGlobal.PercentGPA = s.PercentGPA;
                SettingsGlobal.PercentInterview = s.PercentInterview;
                SettingsGlobal.OverallPassingScore = s.OverallPassingScore;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Get the settings as an object
        /// </summary>
        /// <returns>Settings</returns>
        public Settings GetSettingsAsObject()
        {
            if (dbCon.State == ConnectionState.Open)
            {
                this.dbClose();
            }
            this.dbOpen();
            try
            {
                Settings s = new Settings();
                using (MySqlDataReader dr = new MySqlCommand("SELECT * FROM settings", dbCon).ExecuteReader())
                {
                    dr.Read();
                    s.PassingScore = Convert.ToInt32(dr["passingscore"]);
                    s.ExamDuration = Convert.ToInt32(dr["examduration"]);
                    s.ResultSignatory = dr["resultsignatory"].ToString();
                    s.ResultDesignation = dr["resultdesignation"].ToString();
                    s.SummarySignatory = dr["summarysignatory"].ToString();
                    s.SummaryDesignation = dr["summarydesignation"].ToString();
                    s.SemAndSY = dr["semandsy"].ToString();
                    s.Header1 = dr["header1"].ToString();
                    s.Header2 = dr["header2"].ToString();
                    s.PercentExam = Convert.ToSingle(dr["percentexam"]);
                    s.PercentGPA = Convert.ToSingle(dr["percentgpa"]);
                    s.PercentInterview = Convert.ToSingle(dr["percentinterview"]);
                    s.OverallPassingScore = Convert.ToInt32(dr["overallpassingscore"]);
                }
                return s;
            }
            finally
            {
                this.dbClose();
            }
        }

        /// <summary>
        /// Save the settings
        /// </summary>
        /// <returns>True=successful, False=not successful</returns>
        public bool SaveSettings(int passingscore, int examduration, string resultsignatory, string resultdesignation, string summarysignatory, string summarydesignation,
            string semandsy, string header1, string header2, float percentexam, float percentgpa, float percentinterview, int overallpassingscore)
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
                cmd.CommandText = "UPDATE settings SET passingscore=@passingscore, examduration=@examduration, resultsignatory=@resultsignatory, resultdesignation=@resultdesignation, " +
                    "summarysignatory=@summarysignatory, summarydesignation=@summarydesignation, semandsy=@semandsy, header1=@header1, header2=@header2, " +
                    "percentexam=@percentexam, percentgpa=@percentgpa, percentinterview=@percentinterview, overallpassingscore=@overallpassingscore";
                cmd.Parameters.AddWithValue("@passingscore", passingscore);
                cmd.Parameters.AddWithValue("@examduration", examduration);
                cmd.Parameters.AddWithValue("@resultsignatory", resultsignatory);
                cmd.Parameters.AddWithValue("@resultdesignation", resultdesignation);
                cmd.Parameters.AddWithValue("@summarysignatory", summarysignatory);
                cmd.Parameters.AddWithValue("@summarydesignation", summarydesignation);
                cmd.Parameters.AddWithValue("@semandsy", semandsy);
                cmd.Parameters.AddWithValue("@header1", header1);
                cmd.Parameters.AddWithValue("@header2", header2);
                cmd.Parameters.AddWithValue("@percentexam", percentexam);
                cmd.Parameters.AddWithValue("@percentgpa", percentgpa);
                cmd.Parameters.AddWithValue("@percentinterview", percentinterview);
                cmd.Parameters.AddWithValue("@overallpassingscore", overallpassingscore);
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
