namespace SystemHelpLibrary.Model
{
    /// <summary>
    /// One row of JFT_Match: the problem type and match number that an exam draws its groups from.
    /// </summary>
    public class JFT_Match
    {
        public string ExamNumber { get; set; }
        public int ProblemTypeId { get; set; }
        public int MatchExamNumber { get; set; }
    }

    /// <summary>
    /// The note kept for one question.
    /// </summary>
    public class JFT_Note
    {
        public string Notes { get; set; }
    }

    /// <summary>
    /// How often a question was answered in practice, and how often wrongly.
    /// </summary>
    public class JFT_Record
    {
        public int ResId { get; set; }
        public string AddTime { get; set; }
        public int Totals { get; set; }
        public bool IfRight { get; set; }
        public int Wrongs { get; set; }
        public string ExamId { get; set; }
    }

    /// <summary>
    /// A question answered wrongly in practice, with the number of wrong answers.
    /// </summary>
    public class JFT_Memory
    {
        public int ResId { get; set; }
        public string AddTime { get; set; }
        public int MemoryStep { get; set; }
    }

    public class FENVEVIO_Exam
    {
        /// <summary>
        /// The exam's time.
        /// </summary>
        public int Time { get; set; }
    }

    public class JFT_ProblemType
    {
        public int ProblemTypeId { get; set; }
        public string ProblemType { get; set; }
    }
}
