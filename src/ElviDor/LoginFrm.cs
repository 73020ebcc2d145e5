/*
 * Shows the sign-in screen for an exam session and, shortly after loading, prepares the exam files
 * on disk. The first constructor stores the course sign, terminal number, exam number and main
 * form in the shared Comon state and wires a one-shot timer. Load starts that timer, closes the
 * form unless the start argument or the back flag allows it, then stretches the form to the
 * working area. The timer tick unpacks the candidate's archive into the Exam folder and refreshes
 * StandardTemp. The login button reads the course name and style from the question database and
 * opens KaoShengInfo.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.IO;
using JFTUtility;
using FENVEVIOUtility;
using SystemControls;
using SystemHelpLibrary;

namespace ElviDor
{
    /// <summary>
    /// 登陆页面
    /// </summary>
    public class LoginFrm : BaseFrm
    {
        private System.ComponentModel.IContainer components = null;
        private Panel pnlSignIn;
        private PictureBox picbtn_login;
        private Label lblExamNumber;
        private PictureBox picbtn_sign_exited;
        private PictureBox picLogo;
        private Panel pnnLogin;
        private TextBox txtSignInExamNumber;
        /// <summary>
        /// Launch argument from the first constructor; Load keeps the form open only when it equals
        /// the start literal or m_Back is set.
        /// </summary>
        private string m_Paras = "";
        private bool m_Back;
        /// <summary>
        /// One-shot delay: the Tick handler stops the timer before doing the file work, so
        /// extraction runs once, about 10 ms after Load. Only the first constructor attaches that
        /// handler.
        /// </summary>
        private System.Windows.Forms.Timer timerCopy = new System.Windows.Forms.Timer();

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginFrm));
            this.pnlSignIn = new Panel();
            this.picbtn_login = new PictureBox();
            this.txtSignInExamNumber = new TextBox();
            this.lblExamNumber = new Label();
            this.picbtn_sign_exited = new PictureBox();
            this.picLogo = new PictureBox();
            this.pnnLogin = new Panel();
            this.pnlSignIn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picbtn_login)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picbtn_sign_exited)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.pnnLogin.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSignIn
            // 
            this.pnlSignIn.BackColor = Color.Transparent;
            this.pnlSignIn.Controls.Add(this.picbtn_login);
            this.pnlSignIn.Controls.Add(this.txtSignInExamNumber);
            this.pnlSignIn.Controls.Add(this.lblExamNumber);
            this.pnlSignIn.Location = new Point(302, 179);
            this.pnlSignIn.Name = "pnlSignIn";
            this.pnlSignIn.Size = new Size(243, 135);
            this.pnlSignIn.TabIndex = 0;
            // 
            // picbtn_login
            // 
            this.picbtn_login.Cursor = Cursors.Hand;
            this.picbtn_login.Image = Properties.Resources.BtnLoginOriginbit;
            this.picbtn_login.Location = new Point(7, 84);
            this.picbtn_login.Name = "picbtn_login";
            this.picbtn_login.Size = new Size(140, 47);
            this.picbtn_login.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picbtn_login.TabIndex = 2;
            this.picbtn_login.TabStop = false;
            this.picbtn_login.Click += new EventHandler(this.picbtn_login_Click);
            this.picbtn_login.MouseDown += new MouseEventHandler(this.picbtn_login_MouseDown);
            this.picbtn_login.MouseUp += new MouseEventHandler(this.picbtn_login_MouseUp);
            // 
            // txtSignInExamNumber
            // 
            this.txtSignInExamNumber.BorderStyle = BorderStyle.FixedSingle;
            this.txtSignInExamNumber.Font = new Font(this.Font.FontFamily, 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.txtSignInExamNumber.Location = new Point(7, 42);
            this.txtSignInExamNumber.Name = "txtSignInExamNumber";
            this.txtSignInExamNumber.Size = new Size(213, 29);
            this.txtSignInExamNumber.TabIndex = 0;
            this.txtSignInExamNumber.TabStop = false;
            this.txtSignInExamNumber.Text = "请输入准考证号";
            // 
            // lblExamNumber
            // 
            this.lblExamNumber.AutoSize = true;
            this.lblExamNumber.Font = new Font(this.Font.FontFamily, 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblExamNumber.Location = new Point(7, 10);
            this.lblExamNumber.Name = "lblExamNumber";
            this.lblExamNumber.Size = new Size(120, 21);
            this.lblExamNumber.TabIndex = 0;
            this.lblExamNumber.Text = "lblExamNumber";
            // 
            // picbtn_sign_exited
            // 
            this.picbtn_sign_exited.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.picbtn_sign_exited.BackColor = Color.Transparent;
            this.picbtn_sign_exited.Cursor = Cursors.Hand;
            this.picbtn_sign_exited.Image = Properties.Resources.BtnExitBit;
            this.picbtn_sign_exited.Location = new Point(955, 5);
            this.picbtn_sign_exited.Name = "picbtn_sign_exited";
            this.picbtn_sign_exited.Size = new Size(140, 47);
            this.picbtn_sign_exited.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picbtn_sign_exited.TabIndex = 2;
            this.picbtn_sign_exited.TabStop = false;
            this.picbtn_sign_exited.Click += new EventHandler(this.picbtn_exit_Click);
            this.picbtn_sign_exited.MouseDown += new MouseEventHandler(this.picbtn_sign_exited_MouseDown);
            this.picbtn_sign_exited.MouseUp += new MouseEventHandler(this.picbtn_sign_exited_MouseUp);
            // 
            // picLogo
            // 
            this.picLogo.BackColor = Color.Transparent;
            this.picLogo.Cursor = Cursors.Hand;
            this.picLogo.Image = Properties.Resources.LogoBit;
            this.picLogo.Location = new Point(0, 0);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new Size(270, 67);
            this.picLogo.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picLogo.TabIndex = 2;
            this.picLogo.TabStop = false;
            this.picLogo.Click += new EventHandler(this.picbtn_exit_Click);
            this.picLogo.MouseDown += new MouseEventHandler(this.picbtn_sign_exited_MouseDown);
            this.picLogo.MouseUp += new MouseEventHandler(this.picbtn_sign_exited_MouseUp);
            // 
            // pnnLogin
            // 
            this.pnnLogin.BackgroundImage = Properties.Resources.LoginPanelBit;
            this.pnnLogin.Controls.Add(this.pnlSignIn);
            this.pnnLogin.Location = new Point(222, 58);
            this.pnnLogin.Name = "pnnLogin";
            this.pnnLogin.Size = new Size(735, 535);
            this.pnnLogin.TabIndex = 3;
            // 
            // LoginFrm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = Properties.Resources.LoginBackBit;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(1105, 606);
            this.Controls.Add(this.pnnLogin);
            this.Controls.Add(this.picLogo);
            this.Controls.Add(this.picbtn_sign_exited);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "LoginFrm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "LoginFrm";
            this.Load += new EventHandler(this.LoginFrm_Load);
            this.pnlSignIn.ResumeLayout(false);
            this.pnlSignIn.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picbtn_login)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picbtn_sign_exited)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.pnnLogin.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="ExamNumber">准考证号</param>
        /// <param name="Sign">考试科目</param>
        public LoginFrm(string ExamNumber, string Sign, bool IsActived, string Paras, Form MainFrm)
            : base()
        {
            InitializeComponent();

            Comon.CurrentCourse.Sign = Sign;

            Comon.entryChoice = false;

            try
            {
                // Sign may carry a terminal suffix: "ABC|3" gives Sign "ABC" and iTerminal 3.
                // Without a '|', iTerminal is left unchanged. A non-numeric suffix or a null Sign
                // lands in the catch, which sets iTerminal to -1 and keeps the whole string as
                // Sign.
                string[] arrSign = Sign.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                if (arrSign.Length > 1)
                {
                    Comon.iTerminal = int.Parse(arrSign[1]);
                    Comon.CurrentCourse.Sign = arrSign[0];
                }
            }
            catch
            {
                Comon.iTerminal = -1;
            }

            Comon.CurrentCourse.IsActive = IsActived;
            m_Paras = Paras;

            Comon.ExamNumber = ExamNumber;
            Comon.MainFrm = MainFrm;
            
            timerCopy.Interval = 10;
            timerCopy.Tick += new EventHandler(timerCopy_Tick);

            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="bBack"></param>
        public LoginFrm(bool bBack):base()
        {
            InitializeComponent();

            // This constructor leaves the Comon state and m_Paras untouched, so Load keeps the
            // form open only when bBack is true.
            m_Back = bBack;

            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
        }

        private void LoginFrm_Load(object sender, EventArgs e)
        {
            timerCopy.Start(); 
        
            // Close does not return here, so setFormStyle still runs on the closing form.
            if (m_Paras != "/开始考试" && !m_Back)
            {
                isCloseFrm = StateOfFormClose.Exit;
                Close();
            }
            //设置窗体
            setFormStyle();
            txtSignInExamNumber.SelectionLength = 0;
        }

        private void setFormStyle()
        {
            this.Location = new System.Drawing.Point(0, 0);
            this.Size = new Size(SystemInformation.WorkingArea.Width, SystemInformation.WorkingArea.Height);
            // Centres the login panel; on a 1920x1040 working area the 735x535 panel lands at
            // (592, 252).
            pnnLogin.Location = new System.Drawing.Point((this.Width - pnnLogin.Width) / 2,
                (this.Height - pnnLogin.Height) / 2);
        }

        #region 登陆事件

        private void picbtn_login_Click(object sender, EventArgs e)
        {
            // The database path is built only while the box still shows the prompt text.
            // dt.Rows[0] throws if the Subject table is empty.
            if (txtSignInExamNumber.Text == "请输入准考证号")
            {
                SqliteHelper.ConStr = AppDomain.CurrentDomain.BaseDirectory + "Temp\\专项练习" +
                    "\\" + Comon.CurrentCourse.Sign + "\\题库\\" + ".mdb";

                DataTable dt = SqliteHelper.ExecuteDataSet("select SubjectNo, SubjectName, StandCourseCss from Subject;");

                Comon.CurrentCourse.Name = dt.Rows[0]["SubjectName"].ToString();
                Comon.CurrentCourse.Css = dt.Rows[0]["StandCourseCss"].ToString();

                Comon.zhunkaozheng = "请输入准考证号";

                isCloseFrm = StateOfFormClose.Close;
                Close();
                new KaoShengInfo().Show();
            }
            // Runs on every click, so the box goes back to the prompt text whichever branch was
            // taken.
            txtSignInExamNumber.Text = "请输入准考证号";
        }

        #endregion
        #region 退出事件

        private void picbtn_exit_Click(object sender, EventArgs e)
        {
            isCloseFrm = StateOfFormClose.Exit;
            Close();
        }

        /// <summary>
        /// Also wired to picLogo, so pressing the logo swaps the exit button's image, and clicking
        /// the logo exits.
        /// </summary>
        private void picbtn_sign_exited_MouseDown(object sender, MouseEventArgs e)
        {
            picbtn_sign_exited.Image = Properties.Resources.BtnExitHieghtbit;
        }

        private void picbtn_sign_exited_MouseUp(object sender, MouseEventArgs e)
        {
            picbtn_sign_exited.Image = Properties.Resources.BtnExitBit;
        }

        private void picbtn_login_MouseDown(object sender, MouseEventArgs e)
        {
            picbtn_login.Image = Properties.Resources.BtnLoginOffsetbit;
        }

        private void picbtn_login_MouseUp(object sender, MouseEventArgs e)
        {
            picbtn_login.Image = Properties.Resources.BtnLoginOriginbit;
        }
        #endregion

        #region 延时提取试卷
        private void timerCopy_Tick(object sender, EventArgs e)
        {
            timerCopy.Stop();
            // The Exam folder under Comon.Volume is deleted and recreated. It then holds only the
            // archive extracted from TmpOther\<Sign>, which is named after the exam number.
            FileManage.DirectoryDeleted(Comon.Volume + "\\Exam");
            FileManage.CreateDirectory(Comon.Volume + "\\Exam");
            FileManage.UnRar(AppDomain.CurrentDomain.BaseDirectory + "TmpOther\\" + Comon.CurrentCourse.Sign
                + "\\" + Comon.ExamNumber + ".zip", Comon.Volume + "\\Exam");
            //临时文件处理
            FileManage.DirectoryDeleted(AppDomain.CurrentDomain.BaseDirectory + "StandardTemp");
            // StandardTemp is emptied the same way before files from the Exam folder are moved
            // into it.
            FileManage.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "StandardTemp");
            SystemHelp.MoveTwoMsStandardFiles(Comon.Volume + "\\Exam", AppDomain.CurrentDomain.BaseDirectory + "StandardTemp");
        }
        #endregion
    }
}
