namespace ElviDor
{
    partial class TipFrm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TipFrm));
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.lblShowHide = new System.Windows.Forms.Label();
            this.lblReportAndProEnterTool = new System.Windows.Forms.Label();
            this.lblUploadAndDownload = new System.Windows.Forms.Label();
            this.lblQuit = new System.Windows.Forms.Label();
            this.lblSaveAnswer = new System.Windows.Forms.Label();
            this.picExam = new System.Windows.Forms.PictureBox();
            this.picClock = new System.Windows.Forms.PictureBox();
            this.lblTimeLine = new System.Windows.Forms.Label();
            this.lblZhunkaozheng = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picExam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClock)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // picLogo
            // 
            this.picLogo.Image = global::ElviDor.Properties.Resources.Logo;
            this.picLogo.Location = new System.Drawing.Point(0, 6);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(72, 34);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picLogo.TabIndex = 0;
            this.picLogo.TabStop = false;
            // 
            // lblShowHide
            // 
            this.lblShowHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblShowHide.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblShowHide.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblShowHide.ForeColor = System.Drawing.Color.White;
            this.lblShowHide.Image = global::ElviDor.Properties.Resources.ShowHideButton;
            this.lblShowHide.Location = new System.Drawing.Point(1049, 8);
            this.lblShowHide.Name = "lblShowHide";
            this.lblShowHide.Size = new System.Drawing.Size(83, 29);
            this.lblShowHide.TabIndex = 1;
            this.lblShowHide.Tag = "True";
            this.lblShowHide.Text = "显示题目";
            this.lblShowHide.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblShowHide.Click += new System.EventHandler(this.lblShowHide_Click);
            // 
            // lblReportAndProEnterTool
            // 
            this.lblReportAndProEnterTool.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReportAndProEnterTool.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblReportAndProEnterTool.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblReportAndProEnterTool.ForeColor = System.Drawing.Color.White;
            this.lblReportAndProEnterTool.Image = global::ElviDor.Properties.Resources.ButtonBackground;
            this.lblReportAndProEnterTool.Location = new System.Drawing.Point(1132, 8);
            this.lblReportAndProEnterTool.Name = "lblReportAndProEnterTool";
            this.lblReportAndProEnterTool.Size = new System.Drawing.Size(83, 29);
            this.lblReportAndProEnterTool.TabIndex = 1;
            this.lblReportAndProEnterTool.Text = "报告工具";
            this.lblReportAndProEnterTool.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblReportAndProEnterTool.Click += new System.EventHandler(this.lblReportAndProEnterTool_Click);
            // 
            // lblUploadAndDownload
            // 
            this.lblUploadAndDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUploadAndDownload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUploadAndDownload.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUploadAndDownload.ForeColor = System.Drawing.Color.White;
            this.lblUploadAndDownload.Image = global::ElviDor.Properties.Resources.ButtonBackground;
            this.lblUploadAndDownload.Location = new System.Drawing.Point(1215, 8);
            this.lblUploadAndDownload.Name = "lblUploadAndDownload";
            this.lblUploadAndDownload.Size = new System.Drawing.Size(83, 29);
            this.lblUploadAndDownload.TabIndex = 1;
            this.lblUploadAndDownload.Text = "上传下载";
            this.lblUploadAndDownload.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblUploadAndDownload.Click += new System.EventHandler(this.lblUploadAndDownload_Click);
            // 
            // lblQuit
            // 
            this.lblQuit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblQuit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblQuit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblQuit.ForeColor = System.Drawing.Color.White;
            this.lblQuit.Image = global::ElviDor.Properties.Resources.ButtonBackground;
            this.lblQuit.Location = new System.Drawing.Point(1298, 8);
            this.lblQuit.Name = "lblQuit";
            this.lblQuit.Size = new System.Drawing.Size(83, 29);
            this.lblQuit.TabIndex = 1;
            this.lblQuit.Text = "退出考试";
            this.lblQuit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblQuit.Click += new System.EventHandler(this.lblQuit_Click);
            // 
            // lblSaveAnswer
            // 
            this.lblSaveAnswer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSaveAnswer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSaveAnswer.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSaveAnswer.ForeColor = System.Drawing.Color.White;
            this.lblSaveAnswer.Image = global::ElviDor.Properties.Resources.ButtonBackground;
            this.lblSaveAnswer.Location = new System.Drawing.Point(966, 8);
            this.lblSaveAnswer.Name = "lblSaveAnswer";
            this.lblSaveAnswer.Size = new System.Drawing.Size(83, 29);
            this.lblSaveAnswer.TabIndex = 1;
            this.lblSaveAnswer.Text = "保存答案";
            this.lblSaveAnswer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSaveAnswer.Click += new System.EventHandler(this.lblSaveAnswer_Click);
            // 
            // picExam
            // 
            this.picExam.Image = global::ElviDor.Properties.Resources.ExamIcon;
            this.picExam.Location = new System.Drawing.Point(10, 4);
            this.picExam.Name = "picExam";
            this.picExam.Size = new System.Drawing.Size(41, 32);
            this.picExam.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picExam.TabIndex = 2;
            this.picExam.TabStop = false;
            // 
            // picClock
            // 
            this.picClock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picClock.Image = global::ElviDor.Properties.Resources.ClockIcon;
            this.picClock.Location = new System.Drawing.Point(850, 8);
            this.picClock.Name = "picClock";
            this.picClock.Size = new System.Drawing.Size(35, 31);
            this.picClock.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picClock.TabIndex = 2;
            this.picClock.TabStop = false;
            // 
            // lblTimeLine
            // 
            this.lblTimeLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTimeLine.AutoSize = true;
            this.lblTimeLine.BackColor = System.Drawing.Color.Transparent;
            this.lblTimeLine.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTimeLine.ForeColor = System.Drawing.Color.White;
            this.lblTimeLine.Location = new System.Drawing.Point(891, 16);
            this.lblTimeLine.Name = "lblTimeLine";
            this.lblTimeLine.Size = new System.Drawing.Size(47, 14);
            this.lblTimeLine.TabIndex = 3;
            this.lblTimeLine.Text = "00:00";
            // 
            // lblZhunkaozheng
            // 
            this.lblZhunkaozheng.AutoSize = true;
            this.lblZhunkaozheng.BackColor = System.Drawing.Color.Transparent;
            this.lblZhunkaozheng.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblZhunkaozheng.ForeColor = System.Drawing.Color.White;
            this.lblZhunkaozheng.Location = new System.Drawing.Point(57, 12);
            this.lblZhunkaozheng.Name = "lblZhunkaozheng";
            this.lblZhunkaozheng.Size = new System.Drawing.Size(135, 14);
            this.lblZhunkaozheng.TabIndex = 3;
            this.lblZhunkaozheng.Text = "服务器选择专用";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(82, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(308, 19);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "考试系统";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.picExam);
            this.panel2.Controls.Add(this.lblZhunkaozheng);
            this.panel2.Location = new System.Drawing.Point(407, 2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(200, 35);
            this.panel2.TabIndex = 4;
            // 
            // TipFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.BackgroundImage = global::ElviDor.Properties.Resources.TopBarBackground;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1382, 45);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblTimeLine);
            this.Controls.Add(this.picClock);
            this.Controls.Add(this.lblQuit);
            this.Controls.Add(this.lblUploadAndDownload);
            this.Controls.Add(this.lblReportAndProEnterTool);
            this.Controls.Add(this.lblSaveAnswer);
            this.Controls.Add(this.lblShowHide);
            this.Controls.Add(this.picLogo);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TipFrm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.TipFrm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TipFrm_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TipFrm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picExam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClock)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.Label lblShowHide;
        private System.Windows.Forms.Label lblReportAndProEnterTool;
        private System.Windows.Forms.Label lblUploadAndDownload;
        private System.Windows.Forms.Label lblQuit;
        private System.Windows.Forms.Label lblSaveAnswer;
        private System.Windows.Forms.PictureBox picExam;
        private System.Windows.Forms.PictureBox picClock;
        private System.Windows.Forms.Label lblTimeLine;
        private System.Windows.Forms.Label lblZhunkaozheng;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel panel2;
    }
}
