/*
 * A toolbar form stretched across the top of the screen runs an exam countdown, opens the KaoShiUI
 * question window and offers buttons to save, show or hide the questions, open tools and quit.
 * Each constructor builds a one-second timer whose tick lowers the remaining seconds, shows them,
 * passes the text to SetTime.OnTimeChange, warns once at five minutes and calls the quit handler
 * at zero. The five-argument constructor also stores the exam number, sign, terminal and main form
 * in the shared Comon state, sets Practice to true and prepares a one-shot timer that unpacks the
 * exam package. In practice mode, Load reads the course and exam time; in every mode that stays
 * open, it lays out the bar, shows KaoShiUI and starts the countdown.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using FENVEVIOUtility;
using System.Data.SqlClient;
using System.Data;
using SystemHelpLibrary.BLL;
using SystemHelpLibrary.Model;

namespace ElviDor
{
    public partial class TipFrm : BaseFrm
    {
        /// <summary>
        /// Only the value "bookTest" lets a form built in practice mode stay open in Load; the
        /// parameterless constructor leaves it empty.
        /// </summary>
        string Params = "";
        /// <summary>
        /// One-second countdown timer; its tick handler is set in each constructor.
        /// </summary>
        Timer timer;
        /// <summary>
        /// One-shot timer that unpacks the exam package shortly after Load starts it.
        /// </summary>
        Timer timerCopy;
        // The practice countdown in seconds, set from the exam's Time when the toolbar loads.
        int TestTimeleft;
        /// <summary>
        /// 打开考试操作窗口
        /// </summary>
        public KaoShiUI operModel;
        /// <summary>
        /// Sets Practice to false, so Load skips both the early close and the SQLite reads.
        /// </summary>
        public TipFrm()
        {
            InitializeComponent();
            Params = "";
            timer = new Timer();
            timerCopy = new Timer();
         
            // This local is what the tick handler below captures, so this countdown starts at 60 *
            // 90 = 5400 seconds.
            int TestTimeleft = 60 * 90;
            timer.Interval = 1000;
            timer.Tick += (sender, args) =>
            {
                TestTimeleft--;
                // Minutes and zero-padded seconds, e.g. 125 seconds left shows "2:05".
                lblTimeLine.Text = string.Format(" 距离结束{0}:{1:00}", TestTimeleft / 60, TestTimeleft % 60);
                SetTime.OnTimeChange(lblTimeLine.Text);
                // Equality means the warning appears once, on the tick that reaches exactly 300
                // seconds.
                if (TestTimeleft == (5 * 60))
                {
                    MessageBox.Show(this, "还有最后5分钟,考试时间即将结束,请确认保存答案!", "温馨提示");
                }
                if (TestTimeleft <= 0)
                {           //到时间交卷               
                    // The timer is disabled before quitting, so if the quit dialogs are cancelled
                    // the countdown stays stopped.
                    timer.Enabled = false;
                    lblQuit_Click(null, null);
                }
            };
            Comon.Practice = false;
        }
        public TipFrm(string ExamNumber, string Sign, bool IsActived, string Paras, Form MainFrm)
        {
            InitializeComponent();
            Params = "";
            timer = new Timer();
            timerCopy = new Timer();
            
            timer.Interval = 1000;
            timer.Tick += (sender, args) =>
            {
                // Lowers the field, which Load sets from the exam's Time.
                TestTimeleft--;
                lblTimeLine.Text = string.Format(" 距离结束{0}:{1:00}", TestTimeleft / 60, TestTimeleft % 60);
                SetTime.OnTimeChange(lblTimeLine.Text);
                if (TestTimeleft == (5 * 60))
                {
                    MessageBox.Show(this, "还有最后5分钟,考试时间即将结束,请确认保存答案!", "温馨提示");
                }
                if (TestTimeleft <= 0)
                {           //到时间交卷               
                    timer.Enabled = false;
                    lblQuit_Click(null, null);
                }
            };
                
            Comon.CurrentCourse.Sign = Sign;
            //智慧教室考试时添加题目存储的终端id
            try
            {
                // A sign such as "ABC|3" gives terminal 3 and course sign "ABC"; a sign without a
                // second part leaves both as they are.
                string[] arrSign = Sign.Split(new char[]{'|'},StringSplitOptions.RemoveEmptyEntries);
                if (arrSign.Length > 1)
                {
                    // If the second part is not a number, or Sign is null, the catch sets the
                    // terminal to -1 and the course sign keeps the full value.
                    Comon.iTerminal = int.Parse(arrSign[1]);
                    Comon.CurrentCourse.Sign = arrSign[0];
                }
            }
            catch
            { Comon.iTerminal = -1; }
            Comon.CurrentCourse.IsActive = IsActived;
            Params = Paras;
            Comon.ExamNumber = ExamNumber;
            Comon.MainFrm = MainFrm;
            // The handler stops the timer on its first tick, so the steps below run once.
            timerCopy.Interval = 10;
            timerCopy.Tick += (sender, args) =>
            {
                timerCopy.Stop();
                // Clears the volume's ExamProenter folder, then extracts ProEnter\<sign>\<exam
                // number>.rar into it.
                FileManage.DirectoryDeleted(Comon.Volume + "ExamProenter");
                FileManage.CreateDirectory(Comon.Volume + "ExamProenter");
                FileManage.UnRar(AppDomain.CurrentDomain.BaseDirectory + @"ProEnter\" + Comon.CurrentCourse.Sign + @"\" + Comon.ExamNumber + ".rar", Comon.Volume + "ExamProenter");
                // ExamLatest is emptied before SystemHelp.MoveTwoMsStandardFiles is given the
                // extracted folder and it.
                FileManage.DirectoryDeleted(AppDomain.CurrentDomain.BaseDirectory + "ExamLatest");
                FileManage.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "ExamLatest");
                SystemHelp.MoveTwoMsStandardFiles(Comon.Volume + "ExamProenter", AppDomain.CurrentDomain.BaseDirectory + "ExamLatest");
               
           };
            Comon.Practice = true;
        }

        private void TipFrm_Load(object sender, EventArgs e)
        {
            // Starting timerCopy here means its package unpack runs after Load returns. It starts
            // even when the form closes just below, and its handler stops the timer on the first
            // tick, so the unpack runs once.
            timerCopy.Start();
            if (Params != "bookTest" && Comon.Practice)            
            {
                // Practice forms opened without "bookTest" close at once, marked Exit, before any
                // layout or countdown.
                this.isCloseFrm = StateOfFormClose.Exit;
                this.Close();
                return;               
            }

            if (Comon.Practice)
            {
                // The course database path depends on the sign set in the constructor; the Inf
                // table must hold at least one row, or Rows[0] fails.
                SystemHelpLibrary.SqliteHelper.ConStr = AppDomain.CurrentDomain.BaseDirectory + @"\User\" + Comon.CurrentCourse.Sign + @"\Prepare.dat";
                DataTable dt = SystemHelpLibrary.SqliteHelper.ExecuteDataSet("SELECT Exam_Name,Css FROM Inf");
                Comon.CurrentCourse.Name = dt.Rows[0]["Exam_Name"].ToString();
                Comon.CurrentCourse.Css = dt.Rows[0]["Css"].ToString();
                Comon.zhunkaozheng = "服务器选择专用";
                SystemHelpLibrary.Model.FENVEVIO_Exam fenveVio_Exam = new SystemHelpLibrary.BLL.FENVEVIO_Exam().GetModelByNumber(Comon.ExamNumber);
                // Comon.TestTimeleft receives the exam's Time in minutes, and the countdown
                // starts from it.
                Comon.TestTimeleft = fenveVio_Exam.Time;               
                // Minutes become seconds, e.g. a Time of 90 gives 5400.
                TestTimeleft = 60 * Comon.TestTimeleft;
                Comon.ProblemTypeS = new SystemHelpLibrary.BLL.FENVEVIO_ProblemType().GetModels();
            }          
            
            this.Location = new Point(0, 0);
            this.Size = new Size(SystemInformation.WorkingArea.Width, this.Height);
            // Gap between the title's right edge and the clock; with Width 1920, title ending at
            // 390 and clock at 1388 this is 1920 - (390 + 532) = 998.
            int width = this.Width - (lblTitle.Location.X + lblTitle.Width + (this.Width - picClock.Location.X));
            // Centres panel2 in that gap: 390 + (998 - 200) / 2 = 789.
            panel2.Location = new Point(lblTitle.Location.X + lblTitle.Width + ((width - panel2.Width) / 2), panel2.Location.Y);
            operModel = new KaoShiUI();            
            operModel.Show();
            
            timer.Start();
        }

        /// <summary>
        /// 显示隐藏考试窗口
        /// </summary>
        private void lblShowHide_Click(object sender, EventArgs e)
        {
            // The tag starts as the string "True" and is later a bool; Convert.ToBoolean accepts
            // both.
            ShowHide(Convert.ToBoolean(lblShowHide.Tag));
        }
        public void ShowHide(bool isShow)
        {
            // Looks up the open window by name each time, so a KaoShiUI must be open.
            operModel = Application.OpenForms["KaoShiUI"] as KaoShiUI;
            if (isShow)
            {
                // A true tag hides the question window and flips the tag to false; the next click
                // shows it again.
                lblShowHide.Text = "关闭题目";
                lblShowHide.Tag = false;
                operModel.Hide();
            }
            else
            {
                lblShowHide.Text = "显示题目";
                lblShowHide.Tag = true;
                operModel.Show();
            }

        }

        private void lblSaveAnswer_Click(object sender, EventArgs e)
        {            
            KaoShiUI operModel = Application.OpenForms["KaoShiUI"] as KaoShiUI;
            // Reuses the question window's folder handler, with a button named "btnExamFolder" as
            // the sender.
            operModel.btnStudentFolder_Click(new Button() { Name = "btnExamFolder" }, e);
        }

        #region

        /// <summary>
        /// 屏蔽 Alt+F4 关闭窗口
        /// </summary>
        private void TipFrm_KeyDown(object sender, KeyEventArgs e)
        {
            // Modifiers must equal Alt alone, so Ctrl+Alt+F4 does not match.
            if (e.KeyCode == Keys.F4 && e.Modifiers == Keys.Alt)
            {
                e.Handled = true;
            }
        }
        #endregion

        #region 退出系统 lblQuit_Click(object sender, EventArgs e)
        /// <summary>
        /// 检查是否有考试窗口开启，并退出
        /// </summary>
        private void lblQuit_Click(object sender, EventArgs e)
        {
            // Cancelling the progress dialog or the confirmation below leaves the exam running.
            if (DialogResult.Cancel == new ProgressFrm(2).ShowDialog())
            {
                return;
            }
            if (MessageBox.Show("确定要关闭考试终端吗？请确认答案已保存!", "警告!", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
            {
                return;
            }
            timer.Enabled = false;

            // The answer is asked for before the question windows close, and decides which close
            // state this form gets.
            DialogResult dr = MessageBox.Show(this, "是否进入成绩查看界面?", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // ChoiceFrm is closed only if it is open; KaoShiUI below is expected to be open.
            ChoiceFrm choiceFrm = Application.OpenForms["ChoiceFrm"] as ChoiceFrm;
            if (choiceFrm != null)
            {
                choiceFrm.isCloseFrm = StateOfFormClose.Close;
                choiceFrm.Close();
            }
            KaoShiUI kaoshi = Application.OpenForms["KaoShiUI"] as KaoShiUI;
            kaoshi.isCloseFrm = StateOfFormClose.Close;
            kaoshi.Close();
            if (dr == DialogResult.Yes)
            {
                new BlackScreenFrm().Show();
                // Reads ExamDt from the question window after it has been closed.
                new ExamRerultFrm(kaoshi.ExamDt).Show();
                isCloseFrm = StateOfFormClose.Close;
            }
            else
            {
                isCloseFrm = StateOfFormClose.Exit;
            }
            this.Close();
        }
        #endregion
        private void lblReportAndProEnterTool_Click(object sender, EventArgs e)
        {
            // Opens the same progress dialog as quitting, but with mode 1, and ignores its result.
            new ProgressFrm(1).ShowDialog();
        }

        /// <summary>
        /// Overrides the base mouse-down handler with an empty body, so pressing on the bar runs
        /// none of the base behaviour.
        /// </summary>
        public override void BaseFrm_MouseDown(object sender, MouseEventArgs e)
        {
        }
        private void lblUploadAndDownload_Click(object sender, EventArgs e)
        {
            StartUploadAndDownload("UploadAndDownload.exe");
        }

        private static void StartUploadAndDownload(string uploadAndDownload)
        {
            Process processUploadAndDownload = new Process();
            ProcessStartInfo startInfo = new ProcessStartInfo();
            // The program is started from the application folder, and its full path is also
            // passed as the argument.
            startInfo.FileName = System.AppDomain.CurrentDomain.BaseDirectory + uploadAndDownload;
            startInfo.WindowStyle = ProcessWindowStyle.Maximized;
            startInfo.CreateNoWindow = true;
            startInfo.ErrorDialog = false;
            startInfo.Arguments = System.AppDomain.CurrentDomain.BaseDirectory + uploadAndDownload;
            processUploadAndDownload.StartInfo = startInfo;
            // Starts the program and returns without waiting for it; the Process object is not
            // kept.
            processUploadAndDownload.Start();

        }

        /// <summary>
        /// Wired to FormClosed by the designer; closing the bar runs no extra steps.
        /// </summary>
        private void TipFrm_FormClosed(object sender, FormClosedEventArgs e)
        {

        }
    }
}
