namespace ElviDor
{
    /// <summary>
    /// Every question of the exam with the candidate's answer, and the standard answer when
    /// showAnswer is set.
    /// </summary>
    public class ExplorerFrame : QuestionListFrm
    {
        public ExplorerFrame(bool showAnswer, string sign)
        {
            Name = "ExplorerFrame";
            Text = sign + " 全题解析";
            gridQuestions.Columns[4].Visible = showAnswer;
            foreach (TiMuInfo answer in Comon.UserAnswer)
            {
                AddQuestion(new SystemHelpLibrary.BLL.JFT_Problem().GetProblemById(answer.ResID).Rows[0]);
            }
        }
    }
}
