/*
 * Shows a full-screen information page with a centred panel holding back and login buttons and a
 * close button at the top right. Going back or logging in sets the close state to Close, closes
 * this form and opens the login form or ExamInfo. The close button sets Exit instead, which the
 * comment there says quits the application. On Load the form fills the screen's working area and
 * centres the info panel. The constructor turns on double buffering to reduce flicker when the
 * large background images repaint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
//------------------
using JFTUtility;
using System.Data.SqlClient;
using SystemHelpLibrary.BLL;

namespace ElviDor
{
    public class KaoShengInfo : BaseFrm
    {
        private System.ComponentModel.IContainer components = null;
        private PictureBox picLogin;
        private PictureBox picGoBack;
        private Panel plButtons;
        private PictureBox picCloseForm;
        private PictureBox picLogo;
        private Panel plInfoDetail;
        private Label lblInfo;

        public KaoShengInfo()
        {
            InitializeComponent();
            //-----------
            //"SetStyle"方法，用于窗体的双缓冲
            //"UserPaint"设置为true，控件将自己绘制，而不是通过操作系统来绘制
            //"AllPaintingInWmPaint" 设置为true，控件将忽略 WM_ERASEBKGND 窗口消息以减少闪烁。
            //此样式仅在控件的 "UserPaint" 位设置为 true 时才有效
            //doublebuffer 设置为true，绘制在缓冲区中进行，完成后才切换到前台。
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
        }

        private void picGoBack_Click(object sender, EventArgs e)
        {
            // The state must be set before Close so the closing logic inherited from BaseFrm sees
            // Close, not Exit.
            isCloseFrm = StateOfFormClose.Close;
            Close();
            new LoginFrm(true).Show();//是直接关闭该窗体而不弹出确认窗口

        }
        private void picLogin_Click(object sender, EventArgs e)
        {
            // Set before Close for the same reason as going back, so closing leads on to ExamInfo
            // rather than exiting.
            isCloseFrm = StateOfFormClose.Close;
            this.Close();
            new ExamInfo().Show();
        }

        private void picLogin_MouseDown(object sender, MouseEventArgs e)
        {
            // The pressed and released images swap while the mouse is held, giving the picture a
            // button-like feel.
            picLogin.Image = Properties.Resources.KaoSheng_Login_Down;//鼠标按下背景图片
        }
        private void picLogin_MouseUp(object sender, MouseEventArgs e)
        {
            picLogin.Image = Properties.Resources.KaoSheng_Login_0;//鼠标抬起背景图片
        }
        private void picGoBack_MouseUp(object sender, MouseEventArgs e)
        {
            picLogin.Image = Properties.Resources.KaoSheng_Login_0;//鼠标抬起背景图片
        }
        private void picGoBack_MouseDown(object sender, MouseEventArgs e)
        {
            picLogin.Image = Properties.Resources.KaoSheng_Login_Down;//鼠标按下背景图片
        }

        private void FrmKaoShengInfo_Load(object sender, EventArgs e)
        {
            // This runs on Load so the form fills the working area and the panel is centred. With
            // a 1920×1040 area and the 735×535 panel, integer division places it at (592, 252).
            setFormStyle();
        }
        //打开窗体时自动执行
        private void setFormStyle()
        {
            this.Location = new Point(0, 0);//窗体左上角和屏幕左上角重合
            // WorkingArea leaves out the taskbar, so the form does not cover it.
            this.Size = new Size(SystemInformation.WorkingArea.Width, SystemInformation.WorkingArea.Height);//窗体大小就是UI画面的大小
            //------------
            //居中
            plInfoDetail.Location = new Point((this.Width - plInfoDetail.Width) / 2, (this.Height - plInfoDetail.Height) / 2);
        }
        private void picCloseForm_Click(object sender, EventArgs e)
        {
            // Exit instead of Close tells the closing logic to end the application.
            isCloseFrm = StateOfFormClose.Exit;
            Close();//退出应用程序
        }
        private void plInfoDetail_Paint(object sender, PaintEventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// plButtons and lblInfo are children of plInfoDetail, so centring the panel on Load
        /// carries them along with it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KaoShengInfo));
            this.picLogin = new PictureBox();
            this.picGoBack = new PictureBox();
            this.plButtons = new Panel();
            this.picCloseForm = new PictureBox();
            this.picLogo = new PictureBox();
            this.plInfoDetail = new Panel();
            this.lblInfo = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.picLogin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGoBack)).BeginInit();
            this.plButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCloseForm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.plInfoDetail.SuspendLayout();
            this.SuspendLayout();
            // picLogin
            this.picLogin.Cursor = Cursors.Hand;
            this.picLogin.Image = Properties.Resources.KaoSheng_Login_0;
            this.picLogin.Location = new Point(147, 4);
            this.picLogin.Name = "picLogin";
            this.picLogin.Size = new Size(140, 47);
            this.picLogin.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picLogin.TabIndex = 0;
            this.picLogin.TabStop = false;
            this.picLogin.Click += new EventHandler(this.picLogin_Click);
            this.picLogin.MouseDown += new MouseEventHandler(this.picLogin_MouseDown);
            this.picLogin.MouseUp += new MouseEventHandler(this.picLogin_MouseUp);
            // picGoBack
            this.picGoBack.Cursor = Cursors.Hand;
            this.picGoBack.Image = Properties.Resources.KaoSheng_GoBack;
            this.picGoBack.Location = new Point(1, 4);
            this.picGoBack.Name = "picGoBack";
            this.picGoBack.Size = new Size(140, 47);
            this.picGoBack.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picGoBack.TabIndex = 0;
            this.picGoBack.TabStop = false;
            this.picGoBack.Click += new EventHandler(this.picGoBack_Click);
            this.picGoBack.MouseDown += new MouseEventHandler(this.picGoBack_MouseDown);
            this.picGoBack.MouseUp += new MouseEventHandler(this.picGoBack_MouseUp);
            // plButtons
            this.plButtons.Controls.Add(this.picGoBack);
            this.plButtons.Controls.Add(this.picLogin);
            this.plButtons.Location = new Point(250, 437);
            this.plButtons.Name = "plButtons";
            this.plButtons.Size = new Size(290, 55);
            this.plButtons.TabIndex = 1;
            // picCloseForm
            this.picCloseForm.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.picCloseForm.BackColor = Color.Transparent;
            this.picCloseForm.Cursor = Cursors.Hand;
            this.picCloseForm.Image = Properties.Resources.CloseForm;
            this.picCloseForm.Location = new Point(1010, 5);
            this.picCloseForm.Name = "picCloseForm";
            this.picCloseForm.Size = new Size(140, 47);
            this.picCloseForm.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picCloseForm.TabIndex = 3;
            this.picCloseForm.TabStop = false;
            this.picCloseForm.Click += new EventHandler(this.picCloseForm_Click);
            // picLogo
            this.picLogo.Image = Properties.Resources.Logo;
            this.picLogo.Location = new Point(0, 0);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new Size(270, 67);
            this.picLogo.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picLogo.TabIndex = 4;
            this.picLogo.TabStop = false;
            // plInfoDetail
            this.plInfoDetail.BackgroundImage = Properties.Resources.KaoSheng_InfoBackground;
            this.plInfoDetail.Controls.Add(this.lblInfo);
            this.plInfoDetail.Controls.Add(this.plButtons);
            this.plInfoDetail.Location = new Point(259, 73);
            this.plInfoDetail.Name = "plInfoDetail";
            this.plInfoDetail.Size = new Size(735, 535);
            this.plInfoDetail.TabIndex = 5;
            this.plInfoDetail.Paint += new PaintEventHandler(this.plInfoDetail_Paint);
            // lblInfo
            this.lblInfo.AutoSize = true;
            this.lblInfo.Font = new Font("", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblInfo.ForeColor = Color.FromArgb(40, 40, 40);
            this.lblInfo.Location = new Point(346, 183);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(202, 21);
            this.lblInfo.TabIndex = 2;
            this.lblInfo.Text = "";
            // KaoShengInfo
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.BackgroundImage = Properties.Resources.FormBackground;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(1158, 625);
            this.Controls.Add(this.plInfoDetail);
            this.Controls.Add(this.picLogo);
            this.Controls.Add(this.picCloseForm);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "KaoShengInfo";
            this.Text = "";
            this.Load += new EventHandler(this.FrmKaoShengInfo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picLogin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGoBack)).EndInit();
            this.plButtons.ResumeLayout(false);
            this.plButtons.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCloseForm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.plInfoDetail.ResumeLayout(false);
            this.plInfoDetail.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
