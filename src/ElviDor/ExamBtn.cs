/*
 * Packs an icon and a caption into one clickable button. A click on the control, the icon or the
 * caption goes through the same handler, which forwards it to whatever BtnClick holds. The
 * properties expose the icon, caption text, colours and a free string tag named Sign.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
//-----------
using SystemHelpLibrary.BLL;
using JFTUtility;
using System.Data.SqlClient;

namespace ElviDor
{
    /// <summary>
    /// 考生界面会用到的自定义控件按钮
    /// </summary>
    public class ExamBtn : UserControl
    {
        /// <summary>
        /// This is a public delegate field, not an event, so callers assign or combine handlers
        /// directly; if it is null, clicks do nothing.
        /// </summary>
        public EventHandler BtnClick;//定义一个委托
        private System.ComponentModel.IContainer components = null;
        private PictureBox picIcon;
        private Label lblContext;

        #region 属性
        public Image SetImage { get => this.picIcon.Image; set => this.picIcon.Image = value; }

        public string SetContext { get => this.lblContext.Text; set => this.lblContext.Text = value; }

        public Color SetBackColor { get => this.BackColor; set => this.BackColor = value; }

        public Color SetForeColor { get => lblContext.ForeColor; set => lblContext.ForeColor = value; }

        private string signBtn;
        public string Sign { get => signBtn; set => signBtn = value; }
        #endregion
        //-----------
        public ExamBtn()
        {
            InitializeComponent();
        }

        private void ExamBtn_Click(object sender, EventArgs e)
        {
            if (BtnClick != null)
            {
                // This passes the ExamBtn itself rather than the inner picture or label, so
                // handlers can read Sign or the caption from the sender.
                BtnClick(this, e);
            }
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
        /// All three Click subscriptions point at ExamBtn_Click, so the whole 100×85 area acts as
        /// one button.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblContext = new Label();
            this.picIcon = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.SuspendLayout();
            // lblContext
            this.lblContext.Cursor = Cursors.Hand;
            this.lblContext.Font = new Font("", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblContext.Location = new Point(0, 53);
            this.lblContext.Name = "lblContext";
            this.lblContext.Size = new Size(100, 23);
            this.lblContext.TabIndex = 1;
            this.lblContext.Text = "";
            this.lblContext.TextAlign = ContentAlignment.MiddleCenter;
            this.lblContext.Click += new EventHandler(this.ExamBtn_Click);
            // picIcon
            this.picIcon.Cursor = Cursors.Hand;
            this.picIcon.Image = Properties.Resources.ExamBtnIcon;
            this.picIcon.Location = new Point(26, 11);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new Size(50, 36);
            this.picIcon.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picIcon.TabIndex = 0;
            this.picIcon.TabStop = false;
            this.picIcon.Click += new EventHandler(this.ExamBtn_Click);
            // ExamBtn
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.lblContext);
            this.Controls.Add(this.picIcon);
            this.Name = "ExamBtn";
            this.Size = new Size(100, 85);
            this.Click += new EventHandler(this.ExamBtn_Click);
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
