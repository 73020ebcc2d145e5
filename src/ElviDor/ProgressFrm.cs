/*
 * Reports what share of Comon.UserAnswer is marked answered, under a question chosen by kind; the
 * OK and Cancel buttons carry the dialog results that the caller reads.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ElviDor
{
    /// <summary>
    /// Shows how far the candidate has got (answered out of all entries of Comon.UserAnswer). Kind 0
    /// asks to go back to the question window and 2 to quit, with OK or Cancel; kind 1 only reports.
    /// </summary>
    public class ProgressFrm : BaseFrm
    {
        private static readonly string[] Questions = { "返回考试界面？", "", "退出考试？" };
        private Label lblQuestion;
        private Label lblProgress;
        private ProgressBar progressBar;
        private Button btnOK;
        private Button btnCancel;

        public ProgressFrm(int kind)
        {
            InitializeComponent();
            isCloseFrm = StateOfFormClose.Close;
            int answered = Comon.UserAnswer.Count(t => t.isAnswered);
            // kind must be 0, 1 or 2; any other value throws when indexing Questions.
            lblQuestion.Text = Questions[kind];
            btnCancel.Visible = kind != 1;
            lblProgress.Text = string.Format("已答 {0} 题，共 {1} 题", answered, Comon.UserAnswer.Count);
            // Maximum is set before Value because Value must lie within the bar's range; with no
            // entries both are 0.
            progressBar.Maximum = Comon.UserAnswer.Count;
            progressBar.Value = answered;
        }

        private void InitializeComponent()
        {
            this.lblQuestion = new Label();
            this.lblProgress = new Label();
            this.progressBar = new ProgressBar();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // lblQuestion
            this.lblQuestion.AutoSize = true;
            this.lblQuestion.Font = new Font("", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblQuestion.Location = new Point(20, 15);
            this.lblQuestion.Name = "lblQuestion";
            // lblProgress
            this.lblProgress.AutoSize = true;
            this.lblProgress.Location = new Point(20, 50);
            this.lblProgress.Name = "lblProgress";
            // progressBar
            this.progressBar.Location = new Point(20, 75);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(300, 20);
            // btnOK
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(150, 110);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(80, 28);
            this.btnOK.Text = "确定";
            // btnCancel
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(240, 110);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 28);
            this.btnCancel.Text = "取消";
            // ProgressFrm
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(340, 150);
            this.Controls.Add(this.lblQuestion);
            this.Controls.Add(this.lblProgress);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "ProgressFrm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "答题进度";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
