/*
 * Builds the score table in the constructor. The candidate's answers are grouped by problem type,
 * and each entry is scored against the standard answer with the same ResID. Each group becomes one
 * grid row and one DeFenInfo. The DeFenInfo sums then set Comon.Defen, Comon.Zongfen and the total
 * label.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ElviDor
{
    /// <summary>
    /// The results: one DeFenInfo per problem type, from Comon.UserAnswer against
    /// Comon.TestAnswer. Closing it ends the application.
    /// </summary>
    public class ExamRerultFrm : BaseFrm
    {
        private DataGridView gridResult;
        private Label lblTotal;

        public ExamRerultFrm(DataTable ExamDt)
        {
            InitializeComponent();
            List<DeFenInfo> results = new List<DeFenInfo>();
            foreach (IGrouping<int, TiMuInfo> type in Comon.UserAnswer.GroupBy(t => t.ProblemTypeId))
            {
                DeFenInfo info = new DeFenInfo
                {
                    ProblemTypeID = type.Key,
                    ParentID = type.First().ParentID,
                    ParentProblemTypeID = type.First().ParentProblemTypeID
                };
                // A group's children take the name of the group's type.
                DataRow[] rows = ExamDt.Select("ProblemTypeId=" + (info.ParentProblemTypeID == 0 ? info.ProblemTypeID : info.ParentProblemTypeID));
                // When ExamDt has no row for the type, the name is left empty instead of failing.
                info.ProblemName = rows.Length == 0 ? "" : rows[0]["ProblemType"].ToString();
                foreach (TiMuInfo answer in type)
                {
                    TiMuInfo test = Comon.TestAnswer.Find(t => t.ResID == answer.ResID);
                    info.num++;
                    // Every entry adds its full score to zongfen, whether answered or not; only
                    // answers equal to the standard one add to fenshu.
                    info.zongfen += test.Score;
                    if (!answer.isAnswered)
                    {
                        info.weida++;
                    }
                    else if (answer.Answers == test.Answers)
                    {
                        info.yida++;
                        info.dadui++;
                        info.fenshu += test.Score;
                    }
                    else
                    {
                        info.yida++;
                        info.dacuo++;
                    }
                }
                // num is at least 1 because a group is never empty. For example, 2 right of 3
                // gives 66.7% and 3 of 4 gives 75%.
                info.rate = (100.0 * info.dadui / info.num).ToString("0.#") + "%";
                results.Add(info);
                // The values follow the column order set in InitializeComponent.
                gridResult.Rows.Add(info.ProblemName, info.num, info.dadui, info.dacuo, info.yida, info.weida, info.fenshu, info.zongfen, info.rate);
            }
            Comon.Defen = results.Sum(r => r.fenshu);
            Comon.Zongfen = results.Sum(r => r.zongfen);
            lblTotal.Text = string.Format("得分：{0}    总分：{1}", Comon.Defen, Comon.Zongfen);
        }

        private void InitializeComponent()
        {
            this.gridResult = new DataGridView();
            this.lblTotal = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.gridResult)).BeginInit();
            this.SuspendLayout();
            // gridResult
            this.gridResult.AllowUserToAddRows = false;
            this.gridResult.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.gridResult.Location = new Point(10, 10);
            this.gridResult.Name = "gridResult";
            this.gridResult.ReadOnly = true;
            this.gridResult.RowHeadersVisible = false;
            this.gridResult.Size = new Size(680, 300);
            foreach (string column in new[] { "题型", "题数", "答对", "答错", "已答", "未答", "得分", "总分", "正确率" })
            {
                this.gridResult.Columns.Add(column, column);
            }
            // lblTotal
            this.lblTotal.AutoSize = true;
            this.lblTotal.Font = new Font("", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblTotal.Location = new Point(10, 320);
            this.lblTotal.Name = "lblTotal";
            // ExamRerultFrm
            this.ClientSize = new Size(700, 355);
            this.Controls.Add(this.gridResult);
            this.Controls.Add(this.lblTotal);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "ExamRerultFrm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "成绩";
            ((System.ComponentModel.ISupportInitialize)(this.gridResult)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
