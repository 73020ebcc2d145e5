using System.Data;

namespace ElviDor
{
    /// <summary>
    /// The answer sheet of one group: each child question with the candidate's and the standard
    /// answer.
    /// </summary>
    public class Ansparse : QuestionListFrm
    {
        public Ansparse(string resId)
        {
            Name = "Ansparse";
            Text = "答题卡";
            foreach (DataRow row in new SystemHelpLibrary.BLL.JFT_Problem().GetProblemByUpId(resId).Rows)
            {
                AddQuestion(row);
            }
        }
    }
}
