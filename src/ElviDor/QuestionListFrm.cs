using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ElviDor
{
    /// <summary>
    /// A list of questions, each with its title, options, the candidate's answer and the standard
    /// answer; the base of Ansparse, ProblemSyn and ExplorerFrame.
    /// </summary>
    public class QuestionListFrm : BaseFrm
    {
        protected DataGridView gridQuestions;

        public QuestionListFrm()
        {
            InitializeComponent();
            isCloseFrm = StateOfFormClose.Close;
        }

        /// <summary>
        /// Adds a row for a JFT_Problem row; its options are the MenuItems split on '#' and lettered.
        /// </summary>
        protected void AddQuestion(DataRow problem)
        {
            string resId = problem["ResID"].ToString();
            string[] items = problem["MenuItems"].ToString().Split(new[] { '#' }, StringSplitOptions.RemoveEmptyEntries);
            gridQuestions.Rows.Add(gridQuestions.Rows.Count + 1, problem["Title"],
                string.Join("  ", items.Select((item, i) => (char)('A' + i) + ":" + item)),
                Comon.UserAnswer.Find(t => t.ResID == resId)?.Answers,
                Comon.TestAnswer.Find(t => t.ResID == resId)?.Answers);
        }

        private void InitializeComponent()
        {
            this.gridQuestions = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridQuestions)).BeginInit();
            this.SuspendLayout();
            // gridQuestions
            this.gridQuestions.AllowUserToAddRows = false;
            this.gridQuestions.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.gridQuestions.Dock = DockStyle.Fill;
            this.gridQuestions.Name = "gridQuestions";
            this.gridQuestions.ReadOnly = true;
            this.gridQuestions.RowHeadersVisible = false;
            foreach (string column in new[] { "序号", "题目", "选项", "你的答案", "标准答案" })
            {
                this.gridQuestions.Columns.Add(column, column);
            }
            // QuestionListFrm
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.gridQuestions);
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.StartPosition = FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.gridQuestions)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
