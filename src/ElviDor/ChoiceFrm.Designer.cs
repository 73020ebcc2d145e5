namespace ElviDor
{
    partial class ChoiceFrm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChoiceFrm));
            this.movePanel = new System.Windows.Forms.Panel();
            this.listTitle = new System.Windows.Forms.Label();
            this.rightButton = new System.Windows.Forms.PictureBox();
            this.contentPanel = new System.Windows.Forms.Panel();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.cardPanel = new System.Windows.Forms.Panel();
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.separatorLine = new System.Windows.Forms.PictureBox();
            this.practicePanel = new System.Windows.Forms.Panel();
            this.explainButton = new System.Windows.Forms.PictureBox();
            this.analysisButton = new System.Windows.Forms.PictureBox();
            this.noteButton = new System.Windows.Forms.PictureBox();
            this.nextButton = new System.Windows.Forms.PictureBox();
            this.previousButton = new System.Windows.Forms.PictureBox();
            this.topPanel = new System.Windows.Forms.Panel();
            this.toolPanel = new System.Windows.Forms.Panel();
            this.testButton = new System.Windows.Forms.PictureBox();
            this.submitButton = new System.Windows.Forms.PictureBox();
            this.closeButton = new System.Windows.Forms.PictureBox();
            this.timeLabel = new System.Windows.Forms.Label();
            this.infoPanel = new System.Windows.Forms.Panel();
            this.valueLabel1 = new System.Windows.Forms.Label();
            this.valueLabel2 = new System.Windows.Forms.Label();
            this.captionLabel1 = new System.Windows.Forms.Label();
            this.captionLabel2 = new System.Windows.Forms.Label();
            this.bannerPicture = new System.Windows.Forms.PictureBox();
            this.movePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rightButton)).BeginInit();
            this.contentPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.buttonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.separatorLine)).BeginInit();
            this.practicePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.explainButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.analysisButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.noteButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nextButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.previousButton)).BeginInit();
            this.topPanel.SuspendLayout();
            this.toolPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.testButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.submitButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).BeginInit();
            this.infoPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bannerPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // movePanel
            // 
            this.movePanel.BackColor = System.Drawing.SystemColors.ControlDark;
            this.movePanel.Controls.Add(this.listTitle);
            this.movePanel.Controls.Add(this.rightButton);
            this.movePanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.movePanel.Location = new System.Drawing.Point(0, 79);
            this.movePanel.Name = "movePanel";
            this.movePanel.Size = new System.Drawing.Size(200, 554);
            this.movePanel.TabIndex = 1;
            // 
            // listTitle
            // 
            this.listTitle.BackColor = System.Drawing.Color.White;
            this.listTitle.Font = new System.Drawing.Font("", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listTitle.Image = global::ElviDor.Properties.Resources.listTitleIcon;
            this.listTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.listTitle.Location = new System.Drawing.Point(-7, 31);
            this.listTitle.Name = "listTitle";
            this.listTitle.Size = new System.Drawing.Size(207, 44);
            this.listTitle.TabIndex = 1;
            this.listTitle.Text = "";
            this.listTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rightButton
            // 
            this.rightButton.Image = global::ElviDor.Properties.Resources.fd;
            this.rightButton.Location = new System.Drawing.Point(172, 1);
            this.rightButton.Name = "rightButton";
            this.rightButton.Size = new System.Drawing.Size(26, 26);
            this.rightButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.rightButton.TabIndex = 0;
            this.rightButton.TabStop = false;
            this.rightButton.Tag = "True";
            this.rightButton.Click += new System.EventHandler(this.listFlod);
            // 
            // contentPanel
            // 
            this.contentPanel.Controls.Add(this.webBrowser1);
            this.contentPanel.Controls.Add(this.bottomPanel);
            this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentPanel.Location = new System.Drawing.Point(200, 79);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Size = new System.Drawing.Size(945, 554);
            this.contentPanel.TabIndex = 2;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(945, 454);
            this.webBrowser1.TabIndex = 1;
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.cardPanel);
            this.bottomPanel.Controls.Add(this.buttonPanel);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 454);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(945, 100);
            this.bottomPanel.TabIndex = 0;
            // 
            // cardPanel
            // 
            this.cardPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cardPanel.Location = new System.Drawing.Point(0, 0);
            this.cardPanel.Name = "cardPanel";
            this.cardPanel.Size = new System.Drawing.Size(705, 100);
            this.cardPanel.TabIndex = 1;
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.separatorLine);
            this.buttonPanel.Controls.Add(this.practicePanel);
            this.buttonPanel.Controls.Add(this.nextButton);
            this.buttonPanel.Controls.Add(this.previousButton);
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonPanel.Location = new System.Drawing.Point(705, 0);
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new System.Drawing.Size(240, 100);
            this.buttonPanel.TabIndex = 0;
            // 
            // separatorLine
            // 
            this.separatorLine.BackColor = System.Drawing.Color.DarkGray;
            this.separatorLine.Dock = System.Windows.Forms.DockStyle.Left;
            this.separatorLine.Location = new System.Drawing.Point(0, 0);
            this.separatorLine.Name = "separatorLine";
            this.separatorLine.Size = new System.Drawing.Size(1, 100);
            this.separatorLine.TabIndex = 10;
            this.separatorLine.TabStop = false;
            // 
            // practicePanel
            // 
            this.practicePanel.Controls.Add(this.explainButton);
            this.practicePanel.Controls.Add(this.analysisButton);
            this.practicePanel.Controls.Add(this.noteButton);
            this.practicePanel.Location = new System.Drawing.Point(12, 53);
            this.practicePanel.Name = "practicePanel";
            this.practicePanel.Size = new System.Drawing.Size(225, 39);
            this.practicePanel.TabIndex = 9;
            // 
            // explainButton
            // 
            this.explainButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.explainButton.Image = global::ElviDor.Properties.Resources.explainBtn;
            this.explainButton.Location = new System.Drawing.Point(151, 5);
            this.explainButton.Name = "explainButton";
            this.explainButton.Size = new System.Drawing.Size(70, 30);
            this.explainButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.explainButton.TabIndex = 2;
            this.explainButton.TabStop = false;
            this.explainButton.Tag = "0";
            this.explainButton.Click += new System.EventHandler(this.answerExplainClick);
            // 
            // analysisButton
            // 
            this.analysisButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.analysisButton.Image = global::ElviDor.Properties.Resources.analysisBtn;
            this.analysisButton.Location = new System.Drawing.Point(5, 5);
            this.analysisButton.Name = "analysisButton";
            this.analysisButton.Size = new System.Drawing.Size(70, 30);
            this.analysisButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.analysisButton.TabIndex = 2;
            this.analysisButton.TabStop = false;
            this.analysisButton.Tag = "0";
            this.analysisButton.Click += new System.EventHandler(this.btnAnswerClick);
            // 
            // noteButton
            // 
            this.noteButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.noteButton.Image = global::ElviDor.Properties.Resources.noteBtn;
            this.noteButton.Location = new System.Drawing.Point(78, 5);
            this.noteButton.Name = "noteButton";
            this.noteButton.Size = new System.Drawing.Size(70, 30);
            this.noteButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.noteButton.TabIndex = 2;
            this.noteButton.TabStop = false;
            this.noteButton.Tag = "0";
            this.noteButton.Visible = false;
            this.noteButton.Click += new System.EventHandler(this.noteClick);
            // 
            // nextButton
            // 
            this.nextButton.Image = global::ElviDor.Properties.Resources.youbtnnormal;
            this.nextButton.Location = new System.Drawing.Point(117, 9);
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(90, 32);
            this.nextButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.nextButton.TabIndex = 0;
            this.nextButton.TabStop = false;
            this.nextButton.Click += new System.EventHandler(this.NextClick);
            // 
            // previousButton
            // 
            this.previousButton.Image = global::ElviDor.Properties.Resources.zuoslectedbtn;
            this.previousButton.Location = new System.Drawing.Point(27, 9);
            this.previousButton.Name = "previousButton";
            this.previousButton.Size = new System.Drawing.Size(88, 32);
            this.previousButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.previousButton.TabIndex = 0;
            this.previousButton.TabStop = false;
            this.previousButton.Click += new System.EventHandler(this.PreviousClick);
            // 
            // topPanel
            // 
            this.topPanel.BackgroundImage = global::ElviDor.Properties.Resources.topBackground;
            this.topPanel.Controls.Add(this.toolPanel);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(1145, 79);
            this.topPanel.TabIndex = 0;
            // 
            // toolPanel
            // 
            this.toolPanel.BackColor = System.Drawing.Color.Transparent;
            this.toolPanel.BackgroundImage = global::ElviDor.Properties.Resources.toolBackground;
            this.toolPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.toolPanel.Controls.Add(this.testButton);
            this.toolPanel.Controls.Add(this.submitButton);
            this.toolPanel.Controls.Add(this.closeButton);
            this.toolPanel.Controls.Add(this.timeLabel);
            this.toolPanel.Controls.Add(this.infoPanel);
            this.toolPanel.Controls.Add(this.bannerPicture);
            this.toolPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolPanel.Location = new System.Drawing.Point(0, 0);
            this.toolPanel.Name = "toolPanel";
            this.toolPanel.Size = new System.Drawing.Size(1145, 79);
            this.toolPanel.TabIndex = 3;
            // 
            // testButton
            // 
            this.testButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.testButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.testButton.Image = global::ElviDor.Properties.Resources.testBtn;
            this.testButton.Location = new System.Drawing.Point(965, 5);
            this.testButton.Name = "testButton";
            this.testButton.Size = new System.Drawing.Size(59, 22);
            this.testButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.testButton.TabIndex = 7;
            this.testButton.TabStop = false;
            this.testButton.Click += new System.EventHandler(this.picTestClick);
            // 
            // submitButton
            // 
            this.submitButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.submitButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.submitButton.Image = global::ElviDor.Properties.Resources.submitBtn;
            this.submitButton.Location = new System.Drawing.Point(879, 5);
            this.submitButton.Name = "submitButton";
            this.submitButton.Size = new System.Drawing.Size(78, 22);
            this.submitButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.submitButton.TabIndex = 7;
            this.submitButton.TabStop = false;
            this.submitButton.Click += new System.EventHandler(this.submitClick);
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.closeButton.Image = global::ElviDor.Properties.Resources.closeBtn;
            this.closeButton.Location = new System.Drawing.Point(1072, 8);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(62, 62);
            this.closeButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.closeButton.TabIndex = 6;
            this.closeButton.TabStop = false;
            this.closeButton.Click += new System.EventHandler(this.CloseWindow);
            // 
            // timeLabel
            // 
            this.timeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.timeLabel.AutoSize = true;
            this.timeLabel.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.timeLabel.ForeColor = System.Drawing.Color.Gainsboro;
            this.timeLabel.Location = new System.Drawing.Point(963, 48);
            this.timeLabel.Name = "timeLabel";
            this.timeLabel.Size = new System.Drawing.Size(62, 16);
            this.timeLabel.TabIndex = 5;
            this.timeLabel.Text = "";
            // 
            // infoPanel
            // 
            this.infoPanel.Controls.Add(this.valueLabel1);
            this.infoPanel.Controls.Add(this.valueLabel2);
            this.infoPanel.Controls.Add(this.captionLabel1);
            this.infoPanel.Controls.Add(this.captionLabel2);
            this.infoPanel.Location = new System.Drawing.Point(313, 6);
            this.infoPanel.Name = "infoPanel";
            this.infoPanel.Size = new System.Drawing.Size(372, 64);
            this.infoPanel.TabIndex = 4;
            // 
            // valueLabel1
            // 
            this.valueLabel1.AutoSize = true;
            this.valueLabel1.BackColor = System.Drawing.Color.Transparent;
            this.valueLabel1.Font = new System.Drawing.Font("", 10.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.valueLabel1.ForeColor = System.Drawing.Color.Gainsboro;
            this.valueLabel1.Location = new System.Drawing.Point(197, 12);
            this.valueLabel1.Name = "valueLabel1";
            this.valueLabel1.Size = new System.Drawing.Size(67, 14);
            this.valueLabel1.TabIndex = 2;
            this.valueLabel1.Text = "";
            // 
            // valueLabel2
            // 
            this.valueLabel2.AutoSize = true;
            this.valueLabel2.BackColor = System.Drawing.Color.Transparent;
            this.valueLabel2.Font = new System.Drawing.Font("", 10.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.valueLabel2.ForeColor = System.Drawing.Color.Gainsboro;
            this.valueLabel2.Location = new System.Drawing.Point(197, 41);
            this.valueLabel2.Name = "valueLabel2";
            this.valueLabel2.Size = new System.Drawing.Size(135, 14);
            this.valueLabel2.TabIndex = 2;
            this.valueLabel2.Text = "";
            // 
            // captionLabel1
            // 
            this.captionLabel1.AutoSize = true;
            this.captionLabel1.BackColor = System.Drawing.Color.Transparent;
            this.captionLabel1.Font = new System.Drawing.Font("", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.captionLabel1.ForeColor = System.Drawing.Color.Gainsboro;
            this.captionLabel1.Location = new System.Drawing.Point(106, 12);
            this.captionLabel1.Name = "captionLabel1";
            this.captionLabel1.Size = new System.Drawing.Size(82, 14);
            this.captionLabel1.TabIndex = 2;
            this.captionLabel1.Text = "";
            // 
            // captionLabel2
            // 
            this.captionLabel2.AutoSize = true;
            this.captionLabel2.BackColor = System.Drawing.Color.Transparent;
            this.captionLabel2.Font = new System.Drawing.Font("", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.captionLabel2.ForeColor = System.Drawing.Color.Gainsboro;
            this.captionLabel2.Location = new System.Drawing.Point(106, 41);
            this.captionLabel2.Name = "captionLabel2";
            this.captionLabel2.Size = new System.Drawing.Size(82, 14);
            this.captionLabel2.TabIndex = 2;
            this.captionLabel2.Text = "";
            // 
            // bannerPicture
            // 
            this.bannerPicture.Dock = System.Windows.Forms.DockStyle.Right;
            this.bannerPicture.Image = global::ElviDor.Properties.Resources.bannerImage;
            this.bannerPicture.Location = new System.Drawing.Point(691, 0);
            this.bannerPicture.Name = "bannerPicture";
            this.bannerPicture.Size = new System.Drawing.Size(454, 79);
            this.bannerPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.bannerPicture.TabIndex = 3;
            this.bannerPicture.TabStop = false;
            // 
            // ChoiceFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(1145, 633);
            this.Controls.Add(this.contentPanel);
            this.Controls.Add(this.movePanel);
            this.Controls.Add(this.topPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ChoiceFrm";
            this.Text = "";
            this.Load += new System.EventHandler(this.ChoiceFrm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ChoiceFrm_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ChoiceFrm_CloseWindow);
            this.movePanel.ResumeLayout(false);
            this.movePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rightButton)).EndInit();
            this.contentPanel.ResumeLayout(false);
            this.bottomPanel.ResumeLayout(false);
            this.buttonPanel.ResumeLayout(false);
            this.buttonPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.separatorLine)).EndInit();
            this.practicePanel.ResumeLayout(false);
            this.practicePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.explainButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.analysisButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.noteButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nextButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.previousButton)).EndInit();
            this.topPanel.ResumeLayout(false);
            this.toolPanel.ResumeLayout(false);
            this.toolPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.testButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.submitButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).EndInit();
            this.infoPanel.ResumeLayout(false);
            this.infoPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bannerPicture)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.Panel movePanel;
        private System.Windows.Forms.Panel contentPanel;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.Label captionLabel2;
        private System.Windows.Forms.Label captionLabel1;
        private System.Windows.Forms.Panel toolPanel;
        private System.Windows.Forms.PictureBox bannerPicture;
        private System.Windows.Forms.Panel infoPanel;
        private System.Windows.Forms.Label valueLabel1;
        private System.Windows.Forms.Label valueLabel2;
        private System.Windows.Forms.Label timeLabel;
        private System.Windows.Forms.PictureBox rightButton;
        private System.Windows.Forms.Label listTitle;
        private System.Windows.Forms.PictureBox closeButton;
        private System.Windows.Forms.PictureBox submitButton;
        private System.Windows.Forms.PictureBox testButton;
        private System.Windows.Forms.Panel buttonPanel;
        private System.Windows.Forms.Panel cardPanel;
        private System.Windows.Forms.PictureBox nextButton;
        private System.Windows.Forms.PictureBox previousButton;
        private System.Windows.Forms.PictureBox analysisButton;
        private System.Windows.Forms.Panel practicePanel;
        private System.Windows.Forms.PictureBox explainButton;
        private System.Windows.Forms.PictureBox noteButton;
        private System.Windows.Forms.PictureBox separatorLine;
    }
}
