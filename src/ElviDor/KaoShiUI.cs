/*
 * Runs one exam screen. On load it installs the Hook, reads the exam's problems into ExamDt and
 * fills the shared Comon.UserAnswer and Comon.TestAnswer lists in step. Six header buttons share
 * one click handler, which sets ProblemTypeId, curRowIndex and pvtExamName and writes the
 * section's HTML into the WebBrowser. The other handlers read those three fields, so a section
 * must be chosen before they act on it. The browser's DocumentCompleted event wires two page
 * elements back into this form, one to toggle a marked number in Comon.Target and one to submit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ElviDor.Properties;
using JFTUtility;
using FENVEVIOUtility;
using SystemControls;
using SystemControls.Common;

namespace ElviDor
{
    public class KaoShiUI : BaseFrm
    {
        private IContainer components;
        private ExamBtn Btn_PageTitle;
        private ExamBtn btnTimu;
        private ExamBtn exam_tishi;
        private ExamBtn exam_jiaojuan;
        private Panel panel1;
        private Panel panel2;
        private WebBrowser webBrowser;
        private PictureBox separatorLine;
        private Panel panel4;
        private CheckBox chkTopMost;
        private Button btnStudentFolder;
        private Label lblNumber;
        private Label btnSaveNumer;
        private Label btnBijiBZ;
        private Label btnPrintNumber;
        private ExamBtn btnAnalysis;
        private ExamBtn btnAnswerCard;
        private Label QiuLabel;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem 私有文件ToolStripMenuItem;
        private ToolStripMenuItem 复制私有文件ToolStripMenuItem;
        private ToolStripMenuItem 复图私有文件ToolStripMenuItem;
        private Panel balltitlepanel;
        private Panel sectionPanel;
        private Label label3;
        private Label lblTitle;
        private Label lblSolutionBZ;
        /// <summary>
        /// Problem rows for Comon.ExamNumber, filled in KaoShi_Load before the first section is
        /// drawn; every section handler queries it with DataTable.Select.
        /// </summary>
        public DataTable ExamDt;
        /// <summary>
        /// Problem type of the section on screen, or 0 on the start page; used to find the current
        /// entry in Comon.UserAnswer and by the save, print, note and answer handlers.
        /// </summary>
        private int ProblemTypeId;
        /// <summary>
        /// Number shown in lblNumber and passed to Htmls.Create; this is also the value stored in
        /// Comon.Target when the number is marked.
        /// </summary>
        private int curRowIndex;
        /// <summary>
        /// Name of the last pressed header button, kept so btnStudentFolder_Click can redraw the
        /// same section.
        /// </summary>
        private string pvtExamName;
        private string sectionName;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)  components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(KaoShiUI));
            Btn_PageTitle = new ExamBtn();
            btnTimu = new ExamBtn();
            exam_tishi = new ExamBtn();
            exam_jiaojuan = new ExamBtn();
            panel1 = new Panel();
            webBrowser = new WebBrowser();
            separatorLine = new PictureBox();
            panel4 = new Panel();
            lblNumber = new Label();
            panel2 = new Panel();
            lblTitle = new Label();
            sectionPanel = new Panel();
            balltitlepanel = new Panel();
            btnSaveNumer = new Label();
            btnPrintNumber = new Label();
            QiuLabel = new Label();
            lblSolutionBZ = new Label();
            label3 = new Label();
            btnBijiBZ = new Label();
            chkTopMost = new CheckBox();
            btnStudentFolder = new Button();
            btnAnalysis = new ExamBtn();
            btnAnswerCard = new ExamBtn();
            contextMenuStrip1 = new ContextMenuStrip(components);
            私有文件ToolStripMenuItem = new ToolStripMenuItem();
            复制私有文件ToolStripMenuItem = new ToolStripMenuItem();
            复图私有文件ToolStripMenuItem = new ToolStripMenuItem();
            panel1.SuspendLayout();
            ((ISupportInitialize)separatorLine).BeginInit();
            panel4.SuspendLayout();
            panel2.SuspendLayout();
            sectionPanel.SuspendLayout();
            balltitlepanel.SuspendLayout();
            contextMenuStrip1.SuspendLayout();
            SuspendLayout();
            Btn_PageTitle.BackColor = Color.White;
            Btn_PageTitle.Location = new Point(0, 16);
            Btn_PageTitle.Name = "Btn_PageTitle";
            Btn_PageTitle.SetBackColor = Color.White;
            Btn_PageTitle.SetContext = "页面";
            Btn_PageTitle.SetForeColor = SystemColors.ControlText;
            Btn_PageTitle.SetImage = (Image)componentResourceManager.GetObject("Btn_PageTitle.SetImage");
            Btn_PageTitle.Sign = null;
            Btn_PageTitle.Size = new Size(100, 85);
            Btn_PageTitle.TabIndex = 0;
            btnTimu.BackColor = Color.Transparent;
            btnTimu.ForeColor = Color.White;
            btnTimu.Location = new Point(307, 16);
            btnTimu.Name = "btnTimu";
            btnTimu.SetBackColor = Color.Transparent;
            btnTimu.SetContext = "题目";
            btnTimu.SetForeColor = Color.White;
            btnTimu.SetImage = Resources.qarayO1bMT();
            btnTimu.Sign = null;
            btnTimu.Size = new Size(100, 85);
            btnTimu.TabIndex = 0;
            exam_tishi.BackColor = Color.Transparent;
            exam_tishi.ForeColor = Color.White;
            exam_tishi.Location = new Point(410, 16);
            exam_tishi.Name = "exam_tishi";
            exam_tishi.SetBackColor = Color.Transparent;
            exam_tishi.SetContext = "提示";
            exam_tishi.SetForeColor = Color.White;
            exam_tishi.SetImage = Resources.KTAmNQGLbR();
            exam_tishi.Sign = null;
            exam_tishi.Size = new Size(100, 85);
            exam_tishi.TabIndex = 0;
            exam_jiaojuan.BackColor = Color.Transparent;
            exam_jiaojuan.ForeColor = Color.White;
            exam_jiaojuan.Location = new Point(513, 16);
            exam_jiaojuan.Name = "exam_jiaojuan";
            exam_jiaojuan.SetBackColor = Color.Transparent;
            exam_jiaojuan.SetContext = "交卷";
            exam_jiaojuan.SetForeColor = Color.White;
            exam_jiaojuan.SetImage = Resources.cxpaw0pTua();
            exam_jiaojuan.Sign = null;
            exam_jiaojuan.Size = new Size(100, 85);
            exam_jiaojuan.TabIndex = 0;
            panel1.Anchor = AnchorStyles.Top|AnchorStyles.Bottom|AnchorStyles.Left|AnchorStyles.Right;
            panel1.Controls.Add(webBrowser);
            panel1.Controls.Add(separatorLine);
            panel1.Controls.Add(panel4);
            panel1.Controls.Add(panel2);
            panel1.Location = new Point(0, 100);
            panel1.Name = "panel1";
            panel1.Size = new Size(806, 487);
            panel1.TabIndex = 1;
            webBrowser.Dock = DockStyle.Fill;
            webBrowser.Location = new Point(0, 33);
            webBrowser.MinimumSize = new Size(20, 20);
            webBrowser.Name = "webBrowser";
            webBrowser.Size = new Size(806, 411);
            webBrowser.TabIndex = 3;
            webBrowser.DocumentCompleted += webBrowser_DocumentCompleted;
            separatorLine.BackColor = Color.DarkGray;
            separatorLine.Dock = DockStyle.Bottom;
            separatorLine.Location = new Point(0, 444);
            separatorLine.Name = "Explorer_bg";
            separatorLine.Size = new Size(806, 3);
            separatorLine.TabIndex = 2;
            separatorLine.TabStop = false;
            panel4.Controls.Add(lblNumber);
            panel4.Dock = DockStyle.Bottom;
            panel4.Location = new Point(0, 447);
            panel4.Name = "panel4";
            panel4.Size = new Size(806, 40);
            panel4.TabIndex = 1;
            panel4.Visible = false;
            lblNumber.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
            lblNumber.Image = Resources.KGoLeJGVE0();
            lblNumber.Location = new Point(13, -1);
            lblNumber.Name = "Explorer_db";
            lblNumber.Size = new Size(36, 40);
            lblNumber.TabIndex = 0;
            lblNumber.Text = "1";
            lblNumber.TextAlign = ContentAlignment.MiddleCenter;
            panel2.Controls.Add(lblTitle);
            panel2.Controls.Add(sectionPanel);
            panel2.Dock = DockStyle.Top;
            panel2.Location = new Point(0, 0);
            panel2.Name = "panel2";
            panel2.Size = new Size(806, 33);
            panel2.TabIndex = 0;
            lblTitle.BackColor = Color.DodgerBlue;
            lblTitle.ForeColor = Color.White;
            lblTitle.Location = new Point(3, 1);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(83, 29);
            lblTitle.TabIndex = 0;
            lblTitle.Tag = "true";
            lblTitle.Text = "提交试卷";
            lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            lblTitle.Visible = false;
            lblTitle.Click += lblTitle_Click;
            sectionPanel.Anchor = AnchorStyles.Top|AnchorStyles.Bottom|AnchorStyles.Left|AnchorStyles.Right;
            sectionPanel.Controls.Add(balltitlepanel);
            sectionPanel.Controls.Add(QiuLabel);
            sectionPanel.Controls.Add(lblSolutionBZ);
            sectionPanel.Controls.Add(label3);
            sectionPanel.Controls.Add(btnBijiBZ);
            sectionPanel.Location = new Point(2, 0);
            sectionPanel.Name = "sectionPanel";
            sectionPanel.Size = new Size(804, 33);
            sectionPanel.TabIndex = 7;
            balltitlepanel.Controls.Add(btnSaveNumer);
            balltitlepanel.Controls.Add(btnPrintNumber);
            balltitlepanel.Dock = DockStyle.Right;
            balltitlepanel.Location = new Point(629, 0);
            balltitlepanel.Name = "balltitlepanel";
            balltitlepanel.Size = new Size(175, 33);
            balltitlepanel.TabIndex = 6;
            btnSaveNumer.Anchor = AnchorStyles.Top|AnchorStyles.Right;
            btnSaveNumer.BackColor = Color.DodgerBlue;
            btnSaveNumer.Cursor = Cursors.Hand;
            btnSaveNumer.ForeColor = Color.White;
            btnSaveNumer.Location = new Point(1, 2);
            btnSaveNumer.Name = "btnSaveNumer";
            btnSaveNumer.Size = new Size(83, 29);
            btnSaveNumer.TabIndex = 4;
            btnSaveNumer.Text = "保存";
            btnSaveNumer.TextAlign = ContentAlignment.MiddleCenter;
            btnSaveNumer.Click += btnSaveNumer_Click;
            btnPrintNumber.Anchor = AnchorStyles.Top|AnchorStyles.Right;
            btnPrintNumber.BackColor = Color.DodgerBlue;
            btnPrintNumber.Cursor = Cursors.Hand;
            btnPrintNumber.ForeColor = Color.White;
            btnPrintNumber.Location = new Point(90, 2);
            btnPrintNumber.Name = "btnPrintNumber";
            btnPrintNumber.Size = new Size(83, 29);
            btnPrintNumber.TabIndex = 3;
            btnPrintNumber.Text = "打印";
            btnPrintNumber.TextAlign = ContentAlignment.MiddleCenter;
            btnPrintNumber.Click += btnPrintNumber_Click;
            QiuLabel.BackColor = Color.DodgerBlue;
            QiuLabel.Cursor = Cursors.Hand;
            QiuLabel.ForeColor = Color.White;
            QiuLabel.Location = new Point(182, 1);
            QiuLabel.Name = "QiuLabel";
            QiuLabel.Size = new Size(173, 29);
            QiuLabel.TabIndex = 5;
            QiuLabel.Text = "全题解析";
            QiuLabel.TextAlign = ContentAlignment.MiddleCenter;
            QiuLabel.Click += QiuLabel_Click;
            lblSolutionBZ.BackColor = Color.DodgerBlue;
            lblSolutionBZ.Cursor = Cursors.Hand;
            lblSolutionBZ.ForeColor = Color.White;
            lblSolutionBZ.Location = new Point(3, 1);
            lblSolutionBZ.Name = "lblSolutionBZ";
            lblSolutionBZ.Size = new Size(173, 29);
            lblSolutionBZ.TabIndex = 5;
            lblSolutionBZ.Text = "解析编辑";
            lblSolutionBZ.TextAlign = ContentAlignment.MiddleCenter;
            lblSolutionBZ.Click += QiuLabel_Click;
            btnBijiBZ.Anchor = AnchorStyles.Top|AnchorStyles.Right;
            btnBijiBZ.BackColor = Color.DodgerBlue;
            btnBijiBZ.Cursor = Cursors.Hand;
            btnBijiBZ.ForeColor = Color.White;
            btnBijiBZ.Location = new Point(540, 2);
            btnBijiBZ.Name = "btnBijiBZ";
            btnBijiBZ.Size = new Size(83, 29);
            btnBijiBZ.TabIndex = 3;
            btnBijiBZ.Text = "笔记";
            btnBijiBZ.TextAlign = ContentAlignment.MiddleCenter;
            btnBijiBZ.Visible = false;
            btnBijiBZ.Click += btnBijiBZ_Click;
            label3.Anchor = AnchorStyles.Top|AnchorStyles.Right;
            label3.BackColor = Color.DodgerBlue;
            label3.Cursor = Cursors.Hand;
            label3.ForeColor = Color.White;
            label3.Location = new Point(451, 1);
            label3.Name = "label3";
            label3.Size = new Size(83, 29);
            label3.TabIndex = 3;
            label3.Text = "回答";
            label3.TextAlign = ContentAlignment.MiddleCenter;
            label3.Visible = false;
            label3.Click += label3_Click;
            chkTopMost.Anchor = AnchorStyles.Top|AnchorStyles.Right;
            chkTopMost.AutoSize = true;
            chkTopMost.BackColor = Color.Transparent;
            chkTopMost.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            chkTopMost.ForeColor = Color.White;
            chkTopMost.Location = new Point(704, 13);
            chkTopMost.Name = "chkTopMost";
            chkTopMost.Size = new Size(84, 16);
            chkTopMost.TabIndex = 2;
            chkTopMost.Text = "图片置顶(&T)";
            chkTopMost.UseVisualStyleBackColor = false;
            chkTopMost.CheckedChanged += chkTopMost_CheckedChanged;
            btnStudentFolder.Anchor = AnchorStyles.Top|AnchorStyles.Right;
            btnStudentFolder.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            btnStudentFolder.Location = new Point(702, 39);
            btnStudentFolder.Name = "btnStudentFolder";
            btnStudentFolder.Size = new Size(92, 57);
            btnStudentFolder.TabIndex = 3;
            btnStudentFolder.Tag = "";
            btnStudentFolder.Text = "学生文件夹";
            btnStudentFolder.UseVisualStyleBackColor = true;
            btnStudentFolder.Click += btnStudentFolder_Click;
            btnAnalysis.BackColor = Color.Transparent;
            btnAnalysis.ForeColor = Color.White;
            btnAnalysis.Location = new Point(101, 16);
            btnAnalysis.Name = "btnAnalysis";
            btnAnalysis.SetBackColor = Color.Transparent;
            btnAnalysis.SetContext = "分析";
            btnAnalysis.SetForeColor = Color.White;
            btnAnalysis.SetImage = Resources.btsm04RQpd();
            btnAnalysis.Sign = null;
            btnAnalysis.Size = new Size(100, 85);
            btnAnalysis.TabIndex = 0;
            btnAnswerCard.BackColor = Color.Transparent;
            btnAnswerCard.ForeColor = Color.White;
            btnAnswerCard.Location = new Point(204, 16);
            btnAnswerCard.Name = "btnAnswerCard";
            btnAnswerCard.SetBackColor = Color.Transparent;
            btnAnswerCard.SetContext = "私有文件";
            btnAnswerCard.SetForeColor = Color.White;
            btnAnswerCard.SetImage = Resources.outlook;
            btnAnswerCard.Sign = null;
            btnAnswerCard.Size = new Size(100, 85);
            btnAnswerCard.TabIndex = 0;
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] {私有文件ToolStripMenuItem});
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new Size(113, 26);
            私有文件ToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {复制私有文件ToolStripMenuItem, 复图私有文件ToolStripMenuItem});
            私有文件ToolStripMenuItem.Name = "私有文件ToolStripMenuItem";
            私有文件ToolStripMenuItem.Size = new Size(112, 22);
            私有文件ToolStripMenuItem.Text = "私有文件";
            复制私有文件ToolStripMenuItem.Enabled = false;
            复制私有文件ToolStripMenuItem.Name = "复制私有文件ToolStripMenuItem";
            复制私有文件ToolStripMenuItem.Size = new Size(250, 22);
            复制私有文件ToolStripMenuItem.Text = "复制私有文件到当前用户根目录";
            复制私有文件ToolStripMenuItem.Click += QuitToolStripMenuItem_Click;
            复图私有文件ToolStripMenuItem.Enabled = false;
            复图私有文件ToolStripMenuItem.Name = "复图私有文件ToolStripMenuItem";
            复图私有文件ToolStripMenuItem.Size = new Size(250, 22);
            复图私有文件ToolStripMenuItem.Text = "复制图片到当前用户根目录";
            复图私有文件ToolStripMenuItem.Click += QuitToolStripMenuItem_Click;
            AutoScaleDimensions = new SizeF(6f, 12f);
            BackgroundImage = Resources.qXamsKPjJt();
            ClientSize = new Size(805, 587);
            Controls.Add(btnStudentFolder);
            Controls.Add(chkTopMost);
            Controls.Add(panel1);
            Controls.Add(btnAnalysis);
            Controls.Add(exam_jiaojuan);
            Controls.Add(btnAnswerCard);
            Controls.Add(Btn_PageTitle);
            Controls.Add(exam_tishi);
            Controls.Add(btnTimu);
            FormBorderStyle = FormBorderStyle.Sizable;
            Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            Name = "KaoShiUI";
            Text = "考试";
            Load += KaoShi_Load;
            FormClosed += KaoShiUI_FormClosed;
            FormClosing += KaoShiUI_FormClosing;
            panel1.ResumeLayout(false);
            ((ISupportInitialize)separatorLine).EndInit();
            panel4.ResumeLayout(false);
            panel2.ResumeLayout(false);
            sectionPanel.ResumeLayout(false);
            balltitlepanel.ResumeLayout(false);
            contextMenuStrip1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Every header button goes to one handler that switches on the button's Name. The Comon
        /// lists are replaced here, so opening a new form drops answers and marks held from a
        /// previous one.
        /// </summary>
        public KaoShiUI()
        {
            sectionName = "";
            InitializeComponent();
            Btn_PageTitle.BtnClick +=Btn_PageTitle_BtnClick;
            btnAnalysis.BtnClick +=Btn_PageTitle_BtnClick;
            btnTimu.BtnClick +=Btn_PageTitle_BtnClick;
            exam_tishi.BtnClick +=Btn_PageTitle_BtnClick;
            exam_jiaojuan.BtnClick +=Btn_PageTitle_BtnClick;
            btnAnswerCard.BtnClick +=Btn_PageTitle_BtnClick;
            Comon.UserAnswer =new List<TiMuInfo>();
            Comon.TestAnswer = new List<TiMuInfo>();
            Comon.Target = new List<int>();
            isCloseFrm = StateOfFormClose.Hide;
        }

        private void KaoShi_Load(object sender, EventArgs e)
        {
            // When Comon.iTerminal is -1, the note button is shown only in practice mode;
            // otherwise it keeps the hidden state set in the designer.
            if (Comon.iTerminal is -1) btnBijiBZ.Visible = Comon.Practice;
            // Paired with UnHook in KaoShiUI_FormClosed.
            Hook.Instance().SetHook();
            KaoShi();
            // Gives the browser a document; sections later replace its content with
            // Document.Write.
            webBrowser.Navigate("楷体css\\css\\blank.htm");
            List<SystemHelpLibrary.Model.JFT_Match> source = new SystemHelpLibrary.BLL.JFT_Match().Select();
            List<SystemHelpLibrary.Model.JFT_Match> list = (from x in source
                where x.ExamNumber == Comon.ExamNumber
                select x).ToList();
            string s = "";
            // With JFT_Match rows (151,7) and (152,9), this builds " and (ProblemTypeId=151 and
            // MatchExamNumber=7 or ProblemTypeId=152 and MatchExamNumber=9)". With no rows the
            // filter stays empty and only ExamNumber restricts the query.
            if (list.Count > 0)
            {
                // With JFT_Match rows (151,7) and (152,9), this builds " and (ProblemTypeId=151
                // and MatchExamNumber=7 or ProblemTypeId=152 and MatchExamNumber=9)". With no rows
                // the filter stays empty and only ExamNumber restricts the query.
                s = $" and (ProblemTypeId={list[0].ProblemTypeId} and MatchExamNumber={list[0].MatchExamNumber}";
                for (int i = 1; i < list.Count; i++)
                {
                    s = s + $" or ProblemTypeId={list[i].ProblemTypeId} and MatchExamNumber={list[i].MatchExamNumber}";
                }
                s = s + ")";
            }
            // Single quotes in the exam number are doubled so it stays inside the SQL string
            // literal; ordering by ProblemTypeId groups rows by type.
            ExamDt = new SystemHelpLibrary.BLL.JFT_Problem().GetProblem("select * from JFT_Problem where ExamNumber='" +
                                                      (Comon.ExamNumber ?? "").Replace("'", "''") + "'" + s +
                                                      " order by ProblemTypeId");
            // A throwaway button carrying only the name is enough, because the handler switches on
            // Name and btnLight matches by Name; this opens the start page.
            ExamBtn _CurrentButton = new ExamBtn();
            _CurrentButton.Name = "Btn_PageTitle";
            Btn_PageTitle_BtnClick(_CurrentButton, null);
            // UserAnswer and TestAnswer always get one entry each per step, so the same index in
            // both lists refers to the same ResID. A row with ParentID -1 is not added itself; its
            // child problems are fetched by its ResID and each child is added with the parent's
            // type as ParentProblemTypeID. Stored answers lose every #, ^, $ and *, so "A#B$"
            // becomes "AB".
            for (int j = 0; j < ExamDt.Rows.Count; j++)
            {
                if (Convert.ToInt32(ExamDt.Rows[j]["ParentID"]) is -1)
                {
                    DataTable problemByUpId =
                        new SystemHelpLibrary.BLL.JFT_Problem().GetProblemByUpId(ExamDt.Rows[j]["ResID"].ToString());
                    for (int i = 0; i < problemByUpId.Rows.Count; i++)
                    {
                        Comon.UserAnswer.Add(new TiMuInfo
                        {
                            ParentProblemTypeID = Convert.ToInt32(ExamDt.Rows[j]["ProblemTypeId"].ToString()),
                            ResID = problemByUpId.Rows[i]["ResID"].ToString(),
                            ProblemTypeId = Convert.ToInt32(problemByUpId.Rows[i]["ProblemTypeId"]),
                            ParentID = Convert.ToInt32(problemByUpId.Rows[i]["ParentID"])
                        });
                        Comon.TestAnswer.Add(new TiMuInfo
                        {
                            ResID = problemByUpId.Rows[i]["ResID"].ToString(),
                            Answers = problemByUpId.Rows[i]["Answers"].ToString()
                                .Replace("#", "").Replace("^", "").Replace("$", "").Replace("*", ""),
                            Score = Convert.ToDouble(problemByUpId.Rows[i]["Score"])
                        });
                    }
                    continue;
                }
                Comon.UserAnswer.Add(new TiMuInfo
                {
                    ResID = ExamDt.Rows[j]["ResID"].ToString(),
                    ProblemTypeId = Convert.ToInt32(ExamDt.Rows[j]["ProblemTypeId"].ToString())
                });
                Comon.TestAnswer.Add(new TiMuInfo
                {
                    ResID = ExamDt.Rows[j]["ResID"].ToString(),
                    Answers = ExamDt.Rows[j]["Answers"].ToString()
                        .Replace("#", "").Replace("^", "").Replace("$", "").Replace("*", ""),
                    Score = Convert.ToDouble(ExamDt.Rows[j]["Score"])
                });
            }
        }

        /// <summary>
        /// Places the form 45 pixels below the top of the screen and fills the rest of the working
        /// area; a 1920x1040 working area gives 1920x995.
        /// </summary>
        private void KaoShi()
        {
            Location = new Point(0, 45);
            Size = new Size(SystemInformation.WorkingArea.Width, SystemInformation.WorkingArea.Height - 45);
        }

        private void GetSingleProblem(string resid)
        {
            new SystemHelpLibrary.BLL.JFT_Problem().GetProblemById(resid);
        }

        /// <summary>
        /// Maps a button name to the filter that picks the row to draw, the ProblemTypeId used for
        /// answer lookups, and the displayed number 21 to 25. For exam_tishi, exam_jiaojuan and
        /// btnAnswerCard the Select filter (157, 161, 500) and the assigned ProblemTypeId (153,
        /// 154, 155) are different values, so the drawn row and the looked-up answer entry come
        /// from different types.
        /// </summary>
        private void Btn_PageTitle_BtnClick(object sender, EventArgs e)
        {
            // Callers other than the ExamBtn events pass a new ExamBtn with only Name set.
            ExamBtn examBtn = sender as ExamBtn;
            DataRow[] dataRow = null;
            Htmls htmls = new Htmls();
            string html = "";
            curRowIndex = 0;
            ProblemTypeId = 0;
            pvtExamName = examBtn.Name;
            switch (examBtn.Name)
            {
                case "Btn_PageTitle":
                    webBrowser.Document.Write("");
                    webBrowser.Refresh();
                    break;
                case "btnAnalysis":
                    ProblemTypeId = 151;
                    dataRow = ExamDt.Select("ProblemTypeId=151");
                    curRowIndex = 21;
                    sectionName = "完形填空";
                    break;
                case "btnTimu":
                    ProblemTypeId = 152;
                    dataRow = ExamDt.Select("ProblemTypeId=152");
                    curRowIndex = 22;
                    sectionName = "完形填空";
                    break;
                case "exam_tishi":
                    dataRow = ExamDt.Select("ProblemTypeId=157");
                    ProblemTypeId = 153;
                    curRowIndex = 23;
                    sectionName = "听力";
                    break;
                case "exam_jiaojuan":
                    dataRow = ExamDt.Select("ProblemTypeId=161");
                    ProblemTypeId = 154;
                    curRowIndex = 24;
                    sectionName = "阅读";
                    break;
                case "btnAnswerCard":
                    ProblemTypeId = 155;
                    dataRow = ExamDt.Select("ProblemTypeId=500");
                    curRowIndex = 25;
                    sectionName = "完形填空";
                    break;
            }
            // On the start page the Tag is set to true so lblTitle_Click takes the submit branch;
            // in exam mode, after the first submit, the label shows the other text.
            if (examBtn.Name == "Btn_PageTitle")
            {
                sectionPanel.Visible = false;
                panel4.Visible = false;
                lblTitle.Tag = true;
                lblTitle.Visible = true;
                lblTitle.Text = "提交试卷";
                btnLight(examBtn);
                if (!Comon.Practice && Comon.entryChoice) lblTitle.Text = "交卷";
                return;
            }
            sectionPanel.Visible = true;
            panel4.Visible = true;
            // The save and print buttons appear only in practice mode.
            balltitlepanel.Visible = Comon.Practice;
            lblTitle.Visible = false;
            btnLight(examBtn);
            string str = "";
            // The first UserAnswer entry of this type decides between image set 6 (answered) and
            // 7. Target.Find returns the number when it is marked and 0 when it is not, so for
            // btnTimu with 22 in Target the stem is "screenui/win_on_…", and without it
            // "screenui/win_od_…".
            if (Comon.UserAnswer.Find(x => x.ProblemTypeId == ProblemTypeId).isAnswered)
            {
                str = (Comon.Target.Find(x => x==curRowIndex) == 0)
                    ? "screenui/win_od_6"
                    : "screenui/win_on_6";
                lblNumber.Image = Comon.Target.Find(x => x==curRowIndex) == 0
                    ? Resources.M2jmK5qmWE()
                    : Resources.lxMaCNm7E9();
            }
            else
            {
                str = (Comon.Target.Find(x => x==curRowIndex) == 0)
                    ? "screenui/win_od_7"
                    : "screenui/win_on_7";
                lblNumber.Image = Comon.Target.Find(x => x==curRowIndex) == 0
                    ? Resources.KGoLeJGVE0()
                    : Resources.Ovga67WOGy();
            }
            lblNumber.Text = curRowIndex.ToString();
            // Only the first matching row is drawn; the image stem in str is read back from the
            // page's HTML by Document_Click.
            html = htmls.Create(dataRow[0], curRowIndex, str);
            webBrowser.Document.Write(html);
            webBrowser.Refresh();
        }

        /// <summary>
        /// Walks the form's top-level controls, picks ExamBtn instances by their ToString text, and
        /// highlights the one whose Name matches (white background, black text) while resetting the
        /// rest to transparent with white text.
        /// </summary>
        private void btnLight(ExamBtn e)
        {
            foreach (object obj in Controls)
            {
                if (obj.ToString().Contains("ElviDor.ExamBtn"))
                {
                    ExamBtn ExamBtn = obj as ExamBtn;
                    if (ExamBtn.Name == e.Name)
                    {
                        ExamBtn.SetBackColor = Color.White;
                        ExamBtn.SetForeColor = Color.Black;
                    }
                    else
                    {
                        ExamBtn.SetBackColor = Color.Transparent;
                        ExamBtn.SetForeColor = Color.White;
                    }
                }
            }
        }

        private void KaoShiUI_FormClosed(object sender, FormClosedEventArgs e)
        {
            Hook.Instance().UnHook();
        }

        /// <summary>
        /// On closing, finds the open TipFrm by name and calls ShowHide(true) on it.
        /// </summary>
        private void KaoShiUI_FormClosing(object sender, FormClosingEventArgs e)
        {
            TipFrm tipFrm = (TipFrm)System.Windows.Forms.Application.OpenForms["TipFrm"];
            tipFrm.ShowHide(true);
        }

        /// <summary>
        /// On the start page the first section's type 151 is marked answered. Redrawing by
        /// pvtExamName makes an open section switch to the answered images; then the usr folder
        /// under Comon.Volume is opened.
        /// </summary>
        public void btnStudentFolder_Click(object sender, EventArgs e)
        {
            if (ProblemTypeId is 0) ProblemTypeId = 151;
            Comon.UserAnswer.Find(e1 => e1.ProblemTypeId == ProblemTypeId).isAnswered = true;
            var exambtn = new ExamBtn();
            exambtn.Name = pvtExamName;
            Btn_PageTitle_BtnClick(exambtn, null);
            FileManage.openFolder(Comon.Volume + "\\usr");
        }

        /// <summary>
        /// Keeps this form and the open TipFrm at the same TopMost setting.
        /// </summary>
        private void chkTopMost_CheckedChanged(object sender, EventArgs e)
        {
            if (chkTopMost.Checked)
            {
                TopMost = true;
                TipFrm tipFrm = (TipFrm)System.Windows.Forms.Application.OpenForms["TipFrm"];
                tipFrm.TopMost = true;
                return;
            }
            TopMost = false;
            TipFrm tipFrm0 = (TipFrm)System.Windows.Forms.Application.OpenForms["TipFrm"];
            tipFrm0.TopMost = false;
        }

        /// <summary>
        /// Runs after each completed load and attaches the number badge element "_4ip" to
        /// Document_Click and the "woyaojiaojuan" element to JiaoJuanClick.
        /// </summary>
        private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            HtmlElement htmlElementById = webBrowser.Document.GetElementById("_4ip");
            htmlElementById.Click += Document_Click;
            HtmlElement htmlElementById2 = webBrowser.Document.GetElementById("woyaojiaojuan");
            htmlElementById2.Click += JiaoJuanClick;
        }

        /// <summary>
        /// Reads the image stem between src=" and .png from the clicked element's outer HTML, then
        /// swaps od and on in its style and updates lblNumber to match. flag is true when the
        /// element becomes "on", which adds the number to Comon.Target. For example,
        /// src="screenui/win_od_7.png" with inner text "22" becomes win_on_7 and 22 is added; a
        /// second click gives win_od_7 and removes 22. A stem outside the four cases leaves image
        /// null.
        /// </summary>
        private void Document_Click(object sender, HtmlElementEventArgs e)
        {
            var obj = (HtmlElement)sender;
            var outerHtml = obj.OuterHtml;
            string text = outerHtml.Substring(outerHtml.IndexOf("src=\"") + "src=\"".Length);
            text = text.Substring(0, text.IndexOf(".png"));
            bool flag = false;
            Image image = null;
            if (text == "screenui/win_od_7")
            {
                obj.Style = obj.Style.Replace(text, "screenui/win_on_7");
                image = Resources.Ovga67WOGy();
                flag = true;
            }
            else if (text == "screenui/win_on_7")
            {
                obj.Style = obj.Style.Replace(text, "screenui/win_od_7");
                image = Resources.KGoLeJGVE0();
                flag = false;
            }
            else if (text == "screenui/win_od_6")
            {
                obj.Style = obj.Style.Replace(text, "screenui/win_on_6");
                image = Resources.lxMaCNm7E9();
                flag = true;
            }
            else if (text == "screenui/win_on_6")
            {
                obj.Style = obj.Style.Replace(text, "screenui/win_od_6");
                image = Resources.M2jmK5qmWE();
                flag = false;
            }
            // Holds the number when it is already in Target, or 0 when it is not.
            int targetListNum  = Comon.Target.Find(x => x==int.Parse(obj.InnerHtml));
            if (flag)
            {
                Comon.Target.Add(int.Parse(obj.InnerHtml));
            }
            else
            {
                Comon.Target.Remove(targetListNum);
            }
            lblNumber.Image = image;
        }

        /// <summary>
        /// The Tag may hold the string "true" from the designer or the boolean true from the
        /// section handler; both turn into text that bool.Parse accepts. In exam mode the first
        /// submit sets Comon.entryChoice and goes on, while later submits only show the message.
        /// Submitting hides this form and TipFrm and shows the ChoiceFrm, reusing an open one by
        /// name.
        /// </summary>
        private void lblTitle_Click(object sender, EventArgs e)
        {
            if (bool.Parse(lblTitle.Tag.ToString()))
            {
                if (!Comon.Practice)
                {
                    lblTitle.Text = "交卷";
                    if (Comon.entryChoice)
                    {
                        MessageBox.Show(this, "请务必到“统计管理”界面的“提交操作”进行数据提交” ", "”等待教师提交结果”", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    Comon.entryChoice = true;
                }

                Hide();
                TipFrm tipFrm = (TipFrm)System.Windows.Forms.Application.OpenForms["TipFrm"];
                tipFrm.isCloseFrm = StateOfFormClose.Hide;
                tipFrm.Hide();
                ChoiceFrm choiceFrm = (ChoiceFrm)System.Windows.Forms.Application.OpenForms["ChoiceFrm"];
                if (choiceFrm != null)
                {
                    choiceFrm.Show();
                    return;
                }

                choiceFrm = new ChoiceFrm();
                choiceFrm.Show();
                return;
            }

            try
            {
                string courseFilePath = Common.Run(Comon.CurrentCourse.Sign);
                if (string.IsNullOrEmpty(courseFilePath))
                {
                    MessageBox.Show("尚未配置该课程！", "");
                    return;
                }

                // ShellExecute returns a value above 32 on success, so 32 or less is reported as
                // an error.
                if (Common.ShellExecute(this.Handle, "open", courseFilePath, null, null, 1).ToInt32() <= 32)
                {
                    MessageBox.Show("系统异常", "");
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the Ansparse dialog for the parent row (ParentID -1) of the current type and
        /// disposes it after it closes.
        /// </summary>
        private void btnSaveNumer_Click(object sender, EventArgs e)
        {
            var dataRow = ExamDt.Select("ParentID=-1 and ProblemTypeId=" + ProblemTypeId);
            var answercard = new Ansparse(dataRow[0]["ResID"].ToString());
            answercard.ShowDialog();
            answercard.Dispose();
        }

        /// <summary>
        /// The exam number passes through StringTest.RemoveNotNumber before conversion, and the
        /// number parameter is ProblemTypeId minus 260.
        /// </summary>
        private void label3_Click(object sender, EventArgs e)
        {
            int index = Convert.ToInt32(StringTest.RemoveNotNumber(Comon.ExamNumber));
            string Url = "http://203.0.113.2:80/examd.htm?insert=1&sid=" + index + "&number=" +
                         (ProblemTypeId - 260) + "&leixing=J440";
            Common.RunIE(Url);
        }

        /// <summary>
        /// Uses the first UserAnswer entry of the current type; its ResID selects the note.
        /// </summary>
        private void btnBijiBZ_Click(object sender, EventArgs e)
        {
            TiMuInfo timuInfo = Comon.UserAnswer.Find(para0=>para0.ProblemTypeId == ProblemTypeId);
            new BijiFrm(timuInfo.ResID).ShowDialog();
        }

        /// <summary>
        /// Uses the first UserAnswer entry of the current type; its ResID and the current course
        /// Sign are passed to ProblemSyn.
        /// </summary>
        private void btnPrintNumber_Click(object sender, EventArgs e)
        {
            TiMuInfo timuInfo = Comon.UserAnswer.Find(para0=>para0.ProblemTypeId == ProblemTypeId);
            new ProblemSyn(timuInfo.ResID, Comon.CurrentCourse.Sign).ShowDialog();
        }

        /// <summary>
        /// lblTitle_Click reads neither argument, so the page's submit element behaves like the
        /// submit label.
        /// </summary>
        private void JiaoJuanClick(object sender, HtmlElementEventArgs e)
        {
            lblTitle_Click(null, null);
        }

        /// <summary>
        /// Passes its own sender on, so QuitToolStripMenuItem_Click receives QiuLabel or
        /// lblSolutionBZ as a Label.
        /// </summary>
        private void QiuLabel_Click(object sender, EventArgs e)
        {
            QuitToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Branches on the Label's name: a name containing "label2" extracts and runs the course
        /// practice, and any other name opens the ExplorerFrame. The two labels wired here are
        /// named QiuLabel and lblSolutionBZ, so both take the ExplorerFrame branch.
        /// </summary>
        private void QuitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Label label = sender as Label;
            if (label.Name.ToLower().Contains("label2"))
            {
                // The temp folder is deleted and recreated so that only this course's extracted
                // files are present; the short pause comes before checking the extracted text
                // folder.
                FileManage.DirectoryDeleted(
                    AppDomain.CurrentDomain.BaseDirectory + "temp\\probuten");
                FileManage.CreateDirectory(
                    AppDomain.CurrentDomain.BaseDirectory + "temp\\probuten");
                FileManage.UnRar(
                    AppDomain.CurrentDomain.BaseDirectory + "usr\\" +
                    Comon.CurrentCourse.Sign + "\\" + Comon.ExamNumber + ".abc",
                    AppDomain.CurrentDomain.BaseDirectory + "temp\\probuten");
                Thread.Sleep(100);
                string text = AppDomain.CurrentDomain.BaseDirectory + "temp\\probuten\\css\\text\\";
                if (!Directory.Exists(text))
                {
                    MessageBox.Show("获取数据失败，找不到对应的练习，请检查是否已经安装！");
                    return;
                }

                DirectoryInfo directoryInfo = new DirectoryInfo(text);
                FileInfo[] files = directoryInfo.GetFiles();
                List<string> list = new List<string>();
                // Drive letter of the program folder followed by the verbatim text ":\\", so
                // "D:\App\" gives "D:\\".
                string vrDriver = AppDomain.CurrentDomain.BaseDirectory.Substring(0, 1) + @":\\";
                try
                {
                    // Each file whose name contains "js" is split on "TiMu#" and every piece gets
                    // the marker back; "xTiMu#a" yields "TiMu#x" and "TiMu#a", so text before the
                    // first marker is prefixed too.
                    foreach (FileInfo fileInfo in files)
                    {
                        if (fileInfo.Name.ToLower().Contains("js"))
                        {
                            string str = FileManage.ReadFile(text + fileInfo.Name, true);
                            string[] array2 = str.Split(new string[]
                            {
                                "TiMu#"
                            }, StringSplitOptions.RemoveEmptyEntries);
                            foreach (string item in array2)
                            {
                                list.Add("TiMu#" + item);
                            }
                        }
                    }

                    // Loads KaoShiUI.dll from the startup folder and creates KaoShiUI_.KsUi
                    // through its (List<string>, string) constructor, then shows it without
                    // blocking.
                    Assembly assembly = Assembly.LoadFile(System.Windows.Forms.Application.StartupPath + "\\KaoShiUI.dll");
                    Type type = assembly.GetType("KaoShiUI_.KsUi");
                    ConstructorInfo constructor =
                        type.GetConstructor(new Type[] {typeof(List<string>), typeof(string)});
                    ((Form)constructor.Invoke(new object[] {list, vrDriver})).Show();
                }
                catch (Exception)
                {
                }

                return;
            }

            // The hook is removed while the explorer is open and set again afterwards. A new
            // ExplorerFrame is modal, so the hook returns when it closes; an existing one is shown
            // without blocking, so the hook comes back at once.
            Hook.Instance().UnHook();
            ExplorerFrame explorerFrame =
                (ExplorerFrame)System.Windows.Forms.Application.OpenForms["ExplorerFrame"];
            if (explorerFrame == null)
            {
                new ExplorerFrame(true, Comon.CurrentCourse.Sign).ShowDialog();
            }
            else
            {
                explorerFrame.Show();
            }

            Hook.Instance().SetHook();
        }
    }
}
