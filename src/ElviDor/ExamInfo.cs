/*
 * Shows the current course and exam number, then hands over to the exam toolbar;
 * Comon.CurrentCourse and Comon.ExamNumber must be set before this window is built.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElviDor
{
    /// <summary>
    /// The exam's information before it starts; its start button opens the exam-mode toolbar.
    /// </summary>
    public class ExamInfo : BaseFrm
    {
        private Label lblCourse;
        private Label lblNumber;
        private Button btnStart;

        public ExamInfo()
        {
            InitializeComponent();
            lblCourse.Text = "考试科目：" + Comon.CurrentCourse.Name;
            lblNumber.Text = "准考证号：" + Comon.ExamNumber;
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // Set before Close so that closing this window does not end the application, as the
            // default Exit would.
            isCloseFrm = StateOfFormClose.Close;
            Close();
            new TipFrm().Show();
        }

        private void InitializeComponent()
        {
            this.lblCourse = new Label();
            this.lblNumber = new Label();
            this.btnStart = new Button();
            this.SuspendLayout();
            // lblCourse
            this.lblCourse.AutoSize = true;
            this.lblCourse.BackColor = Color.Transparent;
            this.lblCourse.Font = new Font("", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblCourse.ForeColor = Color.White;
            this.lblCourse.Location = new Point(40, 40);
            this.lblCourse.Name = "lblCourse";
            // lblNumber
            this.lblNumber.AutoSize = true;
            this.lblNumber.BackColor = Color.Transparent;
            this.lblNumber.Font = new Font("", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblNumber.ForeColor = Color.White;
            this.lblNumber.Location = new Point(40, 90);
            this.lblNumber.Name = "lblNumber";
            // btnStart
            this.btnStart.Font = new Font("", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btnStart.Location = new Point(160, 160);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new Size(140, 47);
            this.btnStart.Text = "开始考试";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new EventHandler(this.btnStart_Click);
            // ExamInfo
            this.BackgroundImage = Properties.Resources.FormBackground;
            this.ClientSize = new Size(460, 240);
            this.Controls.Add(this.lblCourse);
            this.Controls.Add(this.lblNumber);
            this.Controls.Add(this.btnStart);
            this.Name = "ExamInfo";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "考试信息";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
