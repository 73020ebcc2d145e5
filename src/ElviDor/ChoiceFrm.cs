/*
 * Shows the questions whose ProblemTypeId is 1, one at a time, in a WebBrowser page, with a
 * numbered card for each question in cardPanel for jumping between them. The shared field serial
 * holds the 1-based number of the current card: card clicks and the previous/next buttons change
 * it, then CreateImage redraws every card and the arrows and returns the current card, whose Tag
 * (a ResID) SetValue uses to render the page. Handlers wired in webBrowser1_DocumentCompleted
 * react to clicks inside that page. InputClick stores the chosen answer in Comon.UserAnswer, and
 * circleClick adds or removes the card number in Comon.Target. In practice mode each answer also
 * writes JFT_Record and JFT_Memory rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using JFTUtility;
using SystemControls;
using System.Diagnostics;
using SystemHelpLibrary;
using SystemControls.Common;
using System.IO;
using SystemHelpLibrary.Model;
using Microsoft.Win32;
using System.Drawing;
using System.Data;

namespace ElviDor
{
    public partial class ChoiceFrm :BaseFrm
    {
        /// <summary>
        /// Builds the HTML for one question; SetValue calls its Create method and writes the result
        /// into webBrowser1.
        /// </summary>
        Htmls html = new Htmls();
        /// <summary>
        /// 1-based number of the current card, matching a BtnCard's SetText; the previous and next
        /// handlers keep it between 1 and the number of cards in cardPanel.
        /// </summary>
        int serial = 1;
        /// <summary>
        /// 记录生成的JFT_Record
        /// </summary>
        List<JFT_Record> listRecord = new List<JFT_Record>();
        /// <summary>
        /// 记录生成的JFT_Memory
        /// </summary>
        List<JFT_Memory> listMemory = new List<JFT_Memory>();

        /// <summary>
        /// Besides building the controls, hooks the clock event that fills timeLabel and hides the
        /// practice buttons when Comon.Practice is false.
        /// </summary>
        public ChoiceFrm()
        {
            InitializeComponent();            
            // From here on, every value SetTime raises goes to setTime_SetTimeEvent.
            SetTime.SetTimeEvent += setTime_SetTimeEvent;
            isCloseFrm = StateOfFormClose.None;
            if (!Comon.Practice)
            {
                practicePanel.Visible = false;
            }
        }

        /// <summary>
        /// Cards are built only for questions with ProblemTypeId 1, so cardPanel holds one card per
        /// such question, numbered from 1 in list order, and each card's Tag carries that
        /// question's ResID.
        /// </summary>
        private void ChoiceFrm_Load(object sender, EventArgs e)
        {
            // noteButton is shown only when Comon.iTerminal is -1 and Comon.Practice is true;
            // otherwise it keeps the Visible = false set in the designer.
            if (Comon.iTerminal==-1)
            {
                noteButton.Visible = Comon.Practice;
            }

            // The hook is released in ChoiceFrm_FormClosed, so each load pairs with one unhook on
            // close.
            JFTUtility.Hook.Instance().SetHook();
            // Loads the base page first, so webBrowser1.Document exists when SetValue below writes
            // the first question into it.
            webBrowser1.Navigate(Application.StartupPath + @"\Resource\test.html");
            loadForm();

            List<TiMuInfo> lstTemp = Comon.UserAnswer.FindAll(e1 => e1.ProblemTypeId == 1);
            int i = 0;
            int j = 0;
            // Cards are laid out 36 px apart, 20 to a row, with rows 45 px apart. For example m =
            // 19 (card 20) sits at (684, 0), and m = 20 starts a new row, so card 21 sits at (0,
            // 45).
            for (int m = 0; m < lstTemp.Count; m++)
            {
                // The m != 0 test stops the first card from being pushed down to a second row.
                if (m != 0 && m % 20 == 0)
                {
                    j = j + 45;
                    i = 0;
                }
                BtnCard card = new BtnCard();
                card.Location = new Point(i, j);
                card.SetText = (m + 1).ToString();
                card.Tag = lstTemp[m].ResID;
                card.btnClick += CardClick;                
                this.cardPanel.Controls.Add(card);
                i = i + 36;
            }
            // Shows the first question: serial starts at 1, so this redraws the cards with card 1
            // selected and renders its ResID.
            BtnCard btn1 = CreateImage(serial.ToString());
            SetValue(btn1.Tag.ToString(), btn1.SetText);
        }
        /// <summary>
        /// 窗体初始化设置
        /// </summary>
        private void loadForm()
        {
            // Fills the screen's working area (excluding the taskbar) and centres infoPanel
            // horizontally; with a 1920 px wide form and a 372 px panel, the panel's x is (1920 -
            // 372) / 2 = 774.
            this.Location = new Point(0, 0);
            this.Size = new Size(SystemInformation.WorkingArea.Width, SystemInformation.WorkingArea.Height);
            this.infoPanel.Location = new Point((this.Width - this.infoPanel.Width) / 2, 0);
        }
        /// <summary>
        /// 控件初始化，试题内容初始化
        /// </summary>
        /// <param name="resId">当前试图的ResId</param>       
        private void SetValue(string resId, string text)
        {
            // src is the name of the style given to the page's round marker. It picks one of four
            // names: the ones ending in q are used once the question has been answered, and the
            // ones ending in z are used when the card number is present in Comon.Target.
            string src = "";
            if (Comon.UserAnswer.Find(t => t.ResID == resId).isAnswered)
            {
                // The Find result is compared with 0, so a card counts as being in Target only
                // when its number is found there.
                src = Comon.Target.Find(p => p == Convert.ToInt32(text)) == 0 ? "beibaojiejufq" : "beibaojiejuzq";
            }
            else
            {
                src = Comon.Target.Find(p => p == Convert.ToInt32(text)) == 0 ? "beibaojiejuf" : "beibaojiejuz";
            }

            // Reads the question row from the database by ResID; only row 0 is used.
            DataTable problem = new SystemHelpLibrary.BLL.JFT_Problem().GetProblemById(resId);
            // Passes the answer stored so far, so a question the user has visited before is drawn
            // with the earlier choice.
            string strForm = html.Create(problem.Rows[0], serial, Comon.UserAnswer.Find(t => t.ResID == resId).Answers, src);
            // Replaces the page's content with the generated HTML; the click handlers that
            // InputClick and circleClick depend on are wired in webBrowser1_DocumentCompleted.
            webBrowser1.Document.Write(strForm);
            webBrowser1.Refresh();
        }

        /// <summary>
        /// 创建序号对应的标签
        /// </summary>
        /// <param name="text">序号的文本</param>
        /// <returns>创建的标签</returns>
        private BtnCard CreateImage(string text)
        {
            // Sets the arrow images and cursors: on card 1 the previous arrow gets the selected
            // image and the default cursor, and on the last card the next arrow does. The card
            // count comes from cardPanel.Controls, so with a single card only the first branch
            // applies.
            if (text == "1")
            {
                previousButton.Image = global::ElviDor.Properties.Resources.zuoslectedbtn;
                previousButton.Cursor = Cursors.Default;
                nextButton.Image = global::ElviDor.Properties.Resources.youbtnnormal;
                nextButton.Cursor = Cursors.Hand;
            }
            else if (text == cardPanel.Controls.Count.ToString())
            {
                previousButton.Image = global::ElviDor.Properties.Resources.zuobtnnormal;
                previousButton.Cursor = Cursors.Hand;
                nextButton.Image = global::ElviDor.Properties.Resources.youhuiketisoftwaewqqa;
                nextButton.Cursor = Cursors.Default;
            }
            else
            {
                previousButton.Image = global::ElviDor.Properties.Resources.zuobtnnormal;
                nextButton.Image = global::ElviDor.Properties.Resources.youbtnnormal;
                previousButton.Cursor = Cursors.Hand;
                nextButton.Cursor = Cursors.Hand;
            }
            //设置选择，判断题的标记字符
            BtnCard lab = null;
            // Every card is repainted on each call, so there is no need to remember which card was
            // selected before.
            foreach (Control ctr in cardPanel.Controls)
            {
                BtnCard val = (BtnCard)ctr;
                if (val.SetText == text)
                {
                    lab = val;
                    // The current card gets the answered or unanswered image by Target membership;
                    // when it is unanswered and not in Target it uses beibaoredbtnnormal, whereas
                    // other cards use redbtnnormal, which is what marks it as the current one.
                    if (lab.IsAnswered)
                    {
                        lab.SetImage = Comon.Target.Find(p => p == int.Parse(lab.SetText)) == 0 ? ElviDor.Properties.Resources.beibaoredxuanzhongyidianc : Properties.Resources.beibaogreenxuanzhongyidian;
                    }
                    else
                    {
                        lab.SetImage = Comon.Target.Find(p => p == int.Parse(lab.SetText)) == 0 ? ElviDor.Properties.Resources.beibaoredbtnnormal : Properties.Resources.greenbtnnormal;
                    }
                }
                else
                {
                    if (val.IsAnswered)
                    {
                        val.SetImage = Comon.Target.Find(p => p == int.Parse(val.SetText)) == 0 ? ElviDor.Properties.Resources.beibaoredxuanzhongyidianc : Properties.Resources.beibaogreenxuanzhongyidian;
                    }
                    else
                    {
                        // Cards other than the current one differ only in the red image they use
                        // when unanswered.
                        val.SetImage = Comon.Target.Find(p => p == int.Parse(val.SetText)) == 0 ? ElviDor.Properties.Resources.redbtnnormal : Properties.Resources.greenbtnnormal;
                    }
                }
            }
            // Returns the card whose SetText equals text, or null when no card has that number;
            // the callers read its Tag as the question's ResID.
            return lab;
        }

        /// <summary>
        /// 将序号对应的标签标记为已答
        /// </summary>
        /// <param name="text">序号的文本</param>
        private void SetAnswered(string text)
        {
            // The cast in foreach assumes every control in cardPanel is a BtnCard.
            foreach (BtnCard card in cardPanel.Controls)
            {
                // Card numbers are unique, so the loop stops at the first match.
                if (card.SetText == text)
                {
                    card.BottomColor = Color.Blue;
                    card.IsAnswered = true;
                    break;
                }
            }
        }

        /// <summary>
        /// 左边按钮的点击事件
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件</param>
        private void CardClick(object sender, EventArgs e)
        {
            BtnCard btn = sender as BtnCard;
            // The card's label is its 1-based position, so it can be used directly as the new
            // serial.
            serial = Convert.ToInt32(btn.SetText);
            BtnCard btn1 = CreateImage(serial.ToString());
            SetValue(btn1.Tag.ToString(), btn1.SetText);
        }
        /// <summary>
        /// 列表折叠
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件</param>
        private void listFlod(object sender, EventArgs e)
        {
            // The designer sets Tag to the string "True", while this method later stores a bool;
            // Convert.ToBoolean accepts both forms.
            if (Convert.ToBoolean(rightButton.Tag))
            {
                movePanel.Visible = false;
                // When the list is collapsed, the toggle button is moved onto toolPanel so it
                // stays visible while movePanel is hidden.
                rightButton.Parent = toolPanel;
                rightButton.BringToFront();
                // (0, 51) on toolPanel is where the button sits while the list is hidden; (172, 1)
                // below restores its place on movePanel.
                rightButton.Location = new Point(0, 51);
                rightButton.Tag = false;
                rightButton.Image = Properties.Resources.zhankai;
            }
            else
            {
                movePanel.Visible = true;
                rightButton.Parent = movePanel;
                rightButton.BringToFront();
                rightButton.Location = new Point(172, 1);
                rightButton.Tag = true;
                rightButton.Image = Properties.Resources.fd;
            }
        }
        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件</param>
        private void CloseWindow(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// 窗口关闭前的提示
        /// </summary>
        private void ChoiceFrm_CloseWindow(object sender, FormClosingEventArgs e)
        {
            // Once isCloseFrm is StateOfFormClose.Close, the close goes ahead; in any other state
            // it is cancelled in both branches below.
            if (isCloseFrm == StateOfFormClose.Close)
            {
            }
            else
            {
                // ProgressFrm(0) decides the outcome: OK hides this form and brings back the
                // TipFrm and KaoShiUI forms that are already open, while any other result simply
                // keeps this form open.
                if (System.Windows.Forms.DialogResult.OK == new ProgressFrm(0).ShowDialog())
                {
                    this.Hide();
                    TipFrm frm2 = (TipFrm)Application.OpenForms["TipFrm"];
                    frm2.Show();                    
                    KaoShiUI frmKaoShi = (KaoShiUI)Application.OpenForms["KaoShiUI"];                    
                        frmKaoShi.Show();

                    e.Cancel = true;
                }
                else {
                    e.Cancel = true;
                }
            }
        }
        /// <summary>
        /// 页面加载完成后注册点击事件
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件</param>
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // DocumentCompleted can fire once per frame; comparing e.Url with the browser's own
            // Url limits the wiring to the top-level document.
            if (e.Url.ToString() == webBrowser1.Url.ToString())//点击浏览器事件
            {
                // Answer cells are the TD elements whose Name contains "cells"; each one gets
                // InputClick.
                foreach (HtmlElement v in webBrowser1.Document.GetElementsByTagName("TD"))
                {
                    if (v.Name.Contains("cells"))
                    {
                        v.Click += InputClick;
                    }
                }
                //如果是判断，专门注册事件
                HtmlElement ht = webBrowser1.Document.GetElementById("checkbox");
                // The element with id "checkbox" is the round marker whose style names SetValue
                // chose; clicking it toggles Target membership.
                ht.Click += circleClick;
            }
        }
        /// <summary>
        /// 选择判断题的圈圈按钮的点击方法
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件</param>
        private void circleClick(object sender, HtmlElementEventArgs e)
        {
            HtmlElement obj = (HtmlElement)sender;
            string text = obj.OuterHtml;
            // Takes the text between "background-image:" and "background-position" in the
            // element's OuterHtml; this is the style name chosen in SetValue and used as the
            // switch key.
            string value = text.Substring(text.IndexOf(@"background-image:") + @"background-image:".Length);
            value = value.Substring(0, value.IndexOf("background-position"));
            bool isRight = false;
            Image img = null;

            // Each case swaps the z/f part of the name and keeps the q part. Going to a z name
            // adds the card number to Target, going to an f name removes it, and img is the
            // matching card image for the answered or unanswered state.
            switch (value)
            {
                case "beibaojiejuf":
                    obj.Style = obj.Style.Replace(value, "beibaojiejuz");
                    img = ElviDor.Properties.Resources.greenbtnnormal;
                    isRight = true;
                    break;
                case "beibaojiejufq":
                    isRight = true;
                    obj.Style = obj.Style.Replace(value, "beibaojiejuzq");
                    img = ElviDor.Properties.Resources.beibaogreenxuanzhongyidian;
                    break;
                case "beibaojiejuzq":
                    isRight = false;
                    obj.Style = obj.Style.Replace(value, "beibaojiejufq");
                    img =  ElviDor.Properties.Resources.beibaoredxuanzhongyidianc;
                    break;
                case "beibaojiejuz":
                    isRight = false;
                    obj.Style = obj.Style.Replace(value, "beibaojiejuf");
                    img = ElviDor.Properties.Resources.beibaoredbtnnormal;
                    break;
                // Any other value leaves the style unchanged and isRight false.
                default: break;
            }
            // The card number is read from the marker's InnerHtml.
            int v = Comon.Target.Find(p => p == int.Parse(obj.InnerHtml));
            if (isRight)
            {
                Comon.Target.Add(int.Parse(obj.InnerHtml));
            }
            else
            {
                Comon.Target.Remove(v);
            }
            // Redraws all cards, then overrides the current card with the image that matches the
            // new state.
            BtnCard lab = CreateImage(serial.ToString());
            lab.SetImage = img;
        }
        /// <summary>
        /// 选项点击事件方法
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件</param>
        private void InputClick(object sender, HtmlElementEventArgs e)
        {
            HtmlElement obj = (HtmlElement)sender;
            string text = obj.OuterHtml;
            // The chosen answer is the text after "Background:" and before the next "; " in the
            // clicked cell's OuterHtml; it is stored as is in TiMuInfo.Answers and later compared
            // with Comon.TestAnswer.
            string value = text.Substring(text.IndexOf(@"Background:") + @"Background:".Length);
            value = value.Substring(0, value.IndexOf("; "));
            BtnCard lab = CreateImage(serial.ToString());
            // The current card's Tag is the ResID linking it to its entry in Comon.UserAnswer.
            TiMuInfo info = Comon.UserAnswer.Find(t => t.ResID == lab.Tag.ToString());
            info.Answers = value;
            info.isAnswered = true;
            lab.IsAnswered = true;

            HtmlElement circle = webBrowser1.Document.GetElementById("checkbox");
            string circleText = circle.OuterHtml;
            string circleValue = circleText.Substring(circleText.IndexOf(@"background-image:") + @"background-image:".Length);
            circleValue = circleValue.Substring(0, circleValue.IndexOf("background-position"));
            // After an answer, the marker switches to its q variant (answered) while keeping the
            // Target state, and the card gets the matching answered image.
            if (Comon.Target.Find(p => p == int.Parse(lab.SetText)) == 0)
            {
                circle.Style = circle.Style.Replace(circleValue, "beibaojiejufq");
                lab.SetImage = ElviDor.Properties.Resources.beibaoredxuanzhongyidianc;
            }
            else
            {
                circle.Style = circle.Style.Replace(circleValue, "beibaojiejuzq");
                lab.SetImage = ElviDor.Properties.Resources.beibaogreenxuanzhongyidian;
            }

            // In practice mode each click is graded and written at once, so a question answered
            // twice is counted twice.
            if (Comon.Practice)
            {
                recordStudyInfomation(info.ResID);
                createTrain(info.ResID);
            }
        }
        /// <summary>
        /// 显示答案分析
        /// </summary>
        private void loadFenXi()
        {
            HtmlElement element = webBrowser1.Document.GetElementById("");
            element.Style = "";
            element = webBrowser1.Document.GetElementById("");
            element.Style = "";
        }
        /// <summary>
        /// 隐藏答案分析
        /// </summary>
        private void loadTouxiao()
        {
            HtmlElement element = webBrowser1.Document.GetElementById("");
            element.Style = "";
            element = webBrowser1.Document.GetElementById("");
            element.Style = "";
        }
        /// <summary>
        /// 上一题点击事件
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件</param>
        private void PreviousClick(object sender, EventArgs e)
        {
            // Card 1 has no previous card, so the click is ignored there.
            if (serial == 1)
                return;
            serial--;
            BtnCard btn = CreateImage(serial.ToString());
            SetValue(btn.Tag.ToString(), btn.SetText);
        }
        /// <summary>
        /// 下一题点击事件
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件</param>
        private void NextClick(object sender, EventArgs e)
        {
            // The number of cards in cardPanel is the highest serial.
            if (serial == cardPanel.Controls.Count)
                return;
            serial++;
            BtnCard btn = CreateImage(serial.ToString());
            SetValue(btn.Tag.ToString(), btn.SetText);
        }
        /// <summary>
        /// 交卷点击事件
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件</param>
        private void submitClick(object sender, EventArgs e)
        {
            // The result of ProgressFrm(1) is not read here.
            new ProgressFrm(1).ShowDialog();
        }
        /// <summary>
        /// 显示答案分析事件方法
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件</param>
        private void btnAnswerClick(object sender, EventArgs e)
        {
            // Tag starts as the string "0" from the designer and is then set to an int, which
            // Convert.ToInt32 reads either way; 0 means loadFenXi runs next, 1 means loadTouxiao
            // runs next.
            if (Convert.ToInt32(analysisButton.Tag) == 0)
            {
                loadFenXi();
                analysisButton.Tag = 1;
            }
            else
            {
                loadTouxiao();
                analysisButton.Tag = 0;
            }
        }

        /// <summary>
        /// 取消Hook按键监听
        /// </summary>       
        private void ChoiceFrm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases the hook set in ChoiceFrm_Load.
            JFTUtility.Hook.Instance().UnHook();
        }

        /// <summary>
        /// 训练记录做记录
        /// </summary>
        /// <param name="ResId">资源ID</param>
        private void recordStudyInfomation(String ResId)
        {
            //生成新的JFT_Record数据
            JFT_Record model = new SystemHelpLibrary.BLL.JFT_Record().GetModelByIdAndExamNumber(ResId, Comon.ExamNumber);
            // Totals and Wrongs are counted from a per-form cache in listRecord, keyed by ResId,
            // which is filled on first use from the database row for the current exam or else from
            // a new record with zero counts.
            JFT_Record recordModel;
            if (model != null)//查看test中是否已经有此题的训练记录
            {
                //如果有直接赋值过去，然后根据对错修改数据
                recordModel = listRecord.Find(e => e.ResId.ToString() == ResId);
                //如果当前list中没有就赋值添加
                if (recordModel == null)
                {
                    recordModel = model;
                    listRecord.Add(recordModel);
                }
            }
            else
            {
                //先查询一下，当前list中是否已经有了
                recordModel = listRecord.Find(e => e.ResId.ToString() == ResId);
                if (recordModel == null)
                {
                    //没有的话 就需要初始化一下了
                    recordModel = new JFT_Record();
                    recordModel.ResId = Convert.ToInt32(ResId);
                    recordModel.AddTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    recordModel.Totals = 0;
                    recordModel.IfRight = true;
                    recordModel.Wrongs = 0;
                    recordModel.ExamId = Comon.ExamNumber;
                    listRecord.Add(recordModel);
                }
            }
            // Writes a copy of the cached entry with the counts moved on. For example, a new
            // question answered wrongly is stored with Totals 1, Wrongs 1 and IfRight false;
            // answered rightly it is stored with Totals 1, Wrongs 0 and IfRight true.
            JFT_Record recordModel2 = new JFT_Record();
            recordModel2.ResId = recordModel.ResId;
            recordModel2.AddTime = recordModel.AddTime;
            recordModel2.Totals = recordModel.Totals;
            recordModel2.IfRight = recordModel.IfRight;
            recordModel2.Wrongs = recordModel.Wrongs;
            recordModel2.ExamId =Comon.ExamNumber;
            //根据选择判断对错修改数据
            TiMuInfo test = Comon.UserAnswer.Find(e => e.ResID == ResId);
            TiMuInfo test2 = Comon.TestAnswer.Find(e => e.ResID == ResId);
            // Right means the stored answer string equals the one in Comon.TestAnswer exactly.
            if (test.Answers == test2.Answers)
            {
                //回答正确
                recordModel2.Totals++;
                recordModel2.IfRight = true;
            }
            else
            {
                //回答错误
                recordModel2.Totals++;
                recordModel2.IfRight = false;                
                recordModel2.Wrongs++;
            }
            SystemHelpLibrary.BLL.JFT_Record bll = new SystemHelpLibrary.BLL.JFT_Record();
            // Updates when a row for this ResId and exam already exists; otherwise inserts.
            if (bll.ExistsByResidAndExamId(ResId, Comon.ExamNumber))
            {
                bll.UpdateModel(recordModel2);
            }
            else
            {
                bll.InsertModel(recordModel2);
            }
        }

        /// <summary>
        /// 添加test库中的练习记录
        /// </summary>
        /// <param name="ResId">资源ID</param>
        private void createTrain(String ResId)
        {
            //判断test库中是否已经记录了此试题
            JFT_Memory model = new SystemHelpLibrary.BLL.JFT_Memory().GetModel(ResId);
            //准备对应的试题记录数据
            JFT_Memory memoryModel;
            // Same caching scheme as recordStudyInfomation, kept in listMemory, except that the
            // database row is looked up by ResId alone and a new entry starts with MemoryStep 0.
            if (model != null)
            {
                memoryModel = listMemory.Find(e => e.ResId.ToString() == ResId);
                if (memoryModel == null)
                {
                    memoryModel = model;
                    listMemory.Add(memoryModel);
                }
            }
            else
            {
                //test库中木有此记录，则需要新建一条新记录
                memoryModel = listMemory.Find(e => e.ResId.ToString() == ResId);
                if (memoryModel == null)
                {
                    memoryModel = new JFT_Memory();
                    memoryModel.ResId = Convert.ToInt32(ResId);
                    memoryModel.AddTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    memoryModel.MemoryStep = 0;
                    listMemory.Add(memoryModel);
                }
            }
            JFT_Memory memoryModel2 = new JFT_Memory();
            memoryModel2.ResId = memoryModel.ResId;
            memoryModel2.AddTime = memoryModel.AddTime;
            memoryModel2.MemoryStep = memoryModel.MemoryStep;
            TiMuInfo test = Comon.UserAnswer.Find(e => e.ResID == ResId);
            TiMuInfo test2 = Comon.TestAnswer.Find(e => e.ResID == ResId);
            // A right answer returns before any write; a wrong one stores MemoryStep one above the
            // cached value, for example 0 becomes 1.
            if (test.Answers == test2.Answers)
            {
                //回答正确 不处理
                return;
            }
            else
            {
                //回答错误
                memoryModel2.MemoryStep += 1;
            }
            //根据已经添加的记录数据修改test库
            SystemHelpLibrary.BLL.JFT_Memory bll = new SystemHelpLibrary.BLL.JFT_Memory();
            if (bll.Exists(ResId))
            {
                bll.update(memoryModel2);
            }
            else
            {
                bll.Insert(memoryModel2);
            }
        }
        /// <summary>
        /// 显示“笔记”窗口
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件</param>
        private void noteClick(object sender, EventArgs e)
        {
            // CreateImage is used here to get the current card, whose Tag gives the ResID passed
            // to the note form.
            BtnCard btn1 = CreateImage(serial.ToString());
            new BijiFrm(btn1.Tag.ToString()).ShowDialog();
        }
        /// <summary>
        /// 显示“解释/賛解”窗口
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件</param>
        private void answerExplainClick(object sender, EventArgs e)
        {
            BtnCard btn1 = CreateImage(serial.ToString());
            // Opens ProblemSyn with the current question's ResID and the current course's Sign,
            // and waits until it is closed.
            new ProblemSyn(btn1.Tag.ToString(), Comon.CurrentCourse.Sign).ShowDialog();
        }
        /// <summary>
        /// 启动插件测试
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件</param>
        private void picTestClick(object sender, EventArgs e)
        {
            OpenExeFile("ResKeyTest.exe");
        }
        /// <summary>
        /// 打开Exe程序
        /// </summary>
        private static void OpenExeFile(string file)
        {
            Process p = new Process();

            // Runs CW.EXE with the full path of the file under the application base directory as
            // its single argument.
            ProcessStartInfo psi = new ProcessStartInfo
            {
                FileName = @"CW.EXE",
                WindowStyle = ProcessWindowStyle.Maximized,
                CreateNoWindow = true,
                ErrorDialog = false,
                Arguments = AppDomain.CurrentDomain.BaseDirectory + file
            };

            p.StartInfo = psi;
            p.Start();
            // Dispose releases only the Process object; the started program keeps running.
            p.Dispose();
        }

        /// <summary>
        /// 窗口释放处理
        /// </summary>
        /// <param name="disposing">释放资源主体</param>
        protected override void Dispose(bool disposing)
        {
            // components is null unless the designer created components, so only the base class
            // disposes in that case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 状态机显示
        /// <summary>
        /// Each value raised by SetTime is shown in timeLabel. The handler is attached in the
        /// constructor.
        /// </summary>
        private void setTime_SetTimeEvent(string value)
        {
            // Replaces the label text with each new value.
            this.timeLabel.Text = value;
        }
        #endregion

    }
}
