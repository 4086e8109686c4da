namespace LanveTor
{
    /// <summary>
    /// The settings in force, read once at start and kept up to date by frmSettings.
    /// </summary>
    public static class SettingsGlobal
    {
        public static int PassingScore { get; set; }

        /// <summary>
        /// Gets or sets the exam duration in seconds
        /// </summary>
        public static int ExamDuration { get; set; }

        public static string ResultSignatory { get; set; }

        public static string ResultDesignation { get; set; }

        public static string SummarySignatory { get; set; }

        public static string SummaryDesignation { get; set; }

        public static string SemAndSY { get; set; }

        public static string Header1 { get; set; }

        public static string Header2 { get; set; }

        public static float PercentExam { get; set; }

        public static float PercentGPA { get; set; }

        public static float PercentInterview { get; set; }

        public static int OverallPassingScore { get; set; }
    }
}
