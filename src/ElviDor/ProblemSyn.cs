namespace ElviDor
{
    /// <summary>
    /// One question of the course with the given sign: its title, options and standard answer.
    /// </summary>
    public class ProblemSyn : QuestionListFrm
    {
        public ProblemSyn(string resId, string sign)
        {
            Name = "ProblemSyn";
            Text = sign + " 试题解析";
            AddQuestion(new SystemHelpLibrary.BLL.JFT_Problem().GetProblemById(resId).Rows[0]);
        }
    }
}
