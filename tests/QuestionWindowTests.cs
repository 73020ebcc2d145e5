/*
 * Exercises the question window KaoShiUI in practice and exam sessions. Each test opens it,
 * presses its section buttons or calls its private handlers by name, and checks the answer lists
 * in Comon, its labels and the elements of its page. Further tests cover the dialogs it opens and
 * which programs it starts. AltF4Reaches posts a real Alt+F4 through Mono's message loop, so the
 * tests can tell when Hook's message filter is in place: while the window is open, and lifted
 * during the all-question analysis.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ElviDor;
using Xunit;

public class QuestionWindowTests : WindowTest
{
    [Fact]
    public void LoadFillsTheAnswerListsAndShowsTheCover()
    {
        StartPractice();
        KaoShiUI questions = Open<KaoShiUI>();

        // The practice data gives 13 answer entries. Question 31 is expected to be a child of
        // question 33, with type 153 as both its own and its parent's type.
        Assert.Equal(13, Comon.UserAnswer.Count);
        TiMuInfo child = Comon.UserAnswer.Single(t => t.ResID == "31");
        Assert.Equal(new[] { 153, 153, 33 }, new[] { child.ProblemTypeId, child.ParentProblemTypeID, child.ParentID });
        Assert.Equal(new[] { "A", "B", "C" }, Comon.TestAnswer.Take(3).Select(t => t.Answers));
        Assert.True(Field<Label>(questions, "lblTitle").Visible);
        Assert.False(Field<Panel>(questions, "panel4").Visible);
    }

    [Fact]
    public void TheExamsMatchRowsChooseItsQuestions()
    {
        // Match rows for exam 1001 with problem types 1 and 151 and match number 0 narrow the
        // questions to exactly these five.
        Practice("insert into JFT_Match values ('1001', 1, 0), ('1001', 151, 0)");

        StartPractice();

        Assert.Equal(new[] { "1", "2", "3", "11", "12" }, Comon.UserAnswer.Select(t => t.ResID));
    }

    [Fact]
    public void ASectionButtonShowsItsPageLightsAndNumbersIt()
    {
        StartPractice();
        KaoShiUI questions = Open<KaoShiUI>();

        Press(questions, "btnTimu");

        // Pressing btnTimu numbers the question "22", lights its own button white and leaves the
        // others transparent. It also shows panel4 and loads a page that has the _4ip element.
        Assert.Equal("22", Field<Label>(questions, "lblNumber").Text);
        Assert.Equal(System.Drawing.Color.White, Field<ExamBtn>(questions, "btnTimu").SetBackColor);
        Assert.Equal(System.Drawing.Color.Transparent, Field<ExamBtn>(questions, "btnAnalysis").SetBackColor);
        Assert.True(Field<Panel>(questions, "panel4").Visible);
        Assert.NotNull(Page(questions).GetElementById("_4ip"));
    }

    [Fact]
    public void TheSectionMarkTogglesOnThePage()
    {
        StartPractice();
        KaoShiUI questions = Open<KaoShiUI>();
        Press(questions, "btnAnalysis");

        // The first click on _4ip marks the analysis section's question 21 in Comon.Target and
        // switches its style to the win_on_7 picture; the second click unmarks it.
        Page(questions).GetElementById("_4ip").RaiseEvent("onclick");
        Assert.Equal(new[] { 21 }, Comon.Target);
        Assert.Contains("screenui/win_on_7", Page(questions).GetElementById("_4ip").Style);

        Page(questions).GetElementById("_4ip").RaiseEvent("onclick");
        Assert.Empty(Comon.Target);
    }

    [Fact]
    public void SubmitFromTheCoverOpensChoiceFrm()
    {
        TipFrm toolbar = StartPractice();
        KaoShiUI questions = Open<KaoShiUI>();

        // The page's woyaojiaojuan element hides both the question window and the toolbar and
        // shows ChoiceFrm.
        Page(questions).GetElementById("woyaojiaojuan").RaiseEvent("onclick");

        Assert.True(Open<ChoiceFrm>().Visible);
        Assert.False(questions.Visible);
        Assert.False(toolbar.Visible);
    }

    [Fact]
    public void InExamModeTheFirstSubmitIsRecordedAndTheCoverThenReadsHandIn()
    {
        StartExam();
        KaoShiUI questions = Open<KaoShiUI>();

        // In exam mode the first submit from the title sets Comon.entryChoice. After that,
        // pressing the page-title button shows the hand-in text on the cover.
        Click(questions, "lblTitle_Click");
        Assert.True(Comon.entryChoice);
        Assert.NotNull(Open<ChoiceFrm>());

        questions.Show();
        Press(questions, "Btn_PageTitle");
        Assert.Equal("交卷", Field<Label>(questions, "lblTitle").Text);
    }

    [Fact]
    public void TheStudentFolderButtonMarksTheSectionAndOpensUsr()
    {
        StartPractice();
        KaoShiUI questions = Open<KaoShiUI>();
        Press(questions, "btnTimu");

        // The handler is public, so it is called directly. It marks the type-152 question
        // answered, keeps the number at 22 and starts explorer.exe on the usr folder under
        // Comon.Volume.
        questions.btnStudentFolder_Click(Field<Button>(questions, "btnStudentFolder"), EventArgs.Empty);

        Assert.True(Comon.UserAnswer.First(t => t.ProblemTypeId == 152).isAnswered);
        Assert.Equal("22", Field<Label>(questions, "lblNumber").Text);
        Assert.Equal("explorer.exe " + Comon.Volume + "\\usr", StandInLine("explorer.exe"));
    }

    [Fact]
    public void PicturesOnTopKeepTheQuestionWindowAndToolbarOnTop()
    {
        TipFrm toolbar = StartPractice();
        KaoShiUI questions = Open<KaoShiUI>();
        CheckBox onTop = Field<CheckBox>(questions, "chkTopMost");

        // The checkbox sets TopMost on both the question window and the toolbar, and clears it on
        // both.
        onTop.Checked = true;
        Assert.True(questions.TopMost && toolbar.TopMost);

        onTop.Checked = false;
        Assert.False(questions.TopMost || toolbar.TopMost);
    }

    [Fact]
    public void TheAnswerSheetListsTheGroupsQuestionsWithBothAnswers()
    {
        StartPractice();
        KaoShiUI questions = Open<KaoShiUI>();
        Press(questions, "exam_tishi");
        // The user's answer to question 31 is changed to B first. The sheet's first row is then
        // expected to show the number, title, options, B as the user's answer and A as the
        // standard one.
        Comon.UserAnswer.Find(t => t.ResID == "31").Answers = "B";
        object[][] rows = null;

        WhenModal<Ansparse>(DialogResult.OK, sheet => rows = Rows(sheet));
        Click(questions, "btnSaveNumer_Click");

        Assert.Equal(2, rows.Length);
        Assert.Equal(new object[] { 1, "Listening 1", "A:a  B:b  C:c", "B", "A" }, rows[0]);
    }

    [Fact]
    public void PrintShowsTheSectionsQuestionWithItsStandardAnswer()
    {
        StartPractice();
        KaoShiUI questions = Open<KaoShiUI>();
        Press(questions, "exam_tishi");
        object[][] rows = null;

        WhenModal<ProblemSyn>(DialogResult.OK, window => rows = Rows(window));
        Click(questions, "btnPrintNumber_Click");

        // The print window leaves the user's answer column empty and shows only the standard
        // answer, A.
        Assert.Equal(new object[] { 1, "Listening 1", "A:a  B:b  C:c", "", "A" }, rows.Single());
    }

    [Fact]
    public void AllQuestionAnalysisListsEveryQuestionWithTheHookLifted()
    {
        StartPractice();
        KaoShiUI questions = Open<KaoShiUI>();
        object[][] rows = null;
        bool altF4Passed = false;

        WhenModal<ExplorerFrame>(DialogResult.OK, window =>
        {
            rows = Rows(window);
            altF4Passed = AltF4Reaches(window);
        });
        // While the ExplorerFrame dialog is open, Alt+F4 reaches it because the hook is lifted.
        // Once the dialog closes, the question window blocks Alt+F4 again.
        Click(questions, "QiuLabel_Click", Field<Label>(questions, "QiuLabel"));

        Assert.Equal(13, rows.Length);
        Assert.Equal("I ___ a student.", rows[0][1]);
        Assert.True(altF4Passed);
        Assert.False(AltF4Reaches(questions));
    }

    [Fact]
    public void TheHookKeepsAltF4AwayWhileTheQuestionWindowIsOpen()
    {
        TipFrm toolbar = StartPractice();
        KaoShiUI questions = Open<KaoShiUI>();

        Assert.False(AltF4Reaches(toolbar));

        // isCloseFrm is set to Close before Close so that the window really closes. Closing it
        // removes the hook, so Alt+F4 then reaches the toolbar.
        questions.isCloseFrm = StateOfFormClose.Close;
        questions.Close();
        Assert.True(AltF4Reaches(toolbar));
    }

    /// <summary>
    /// Presses a section button of the question window.
    /// </summary>
    private static void Press(KaoShiUI questions, string button)
    {
        // The button's click handler is called directly rather than through a mouse click.
        ExamBtn examBtn = Field<ExamBtn>(questions, button);
        examBtn.BtnClick(examBtn, EventArgs.Empty);
    }

    private static HtmlDocument Page(KaoShiUI questions)
    {
        return Field<WebBrowser>(questions, "webBrowser").Document;
    }

    private static object[][] Rows(QuestionListFrm window)
    {
        // Empty cells read as "", so a row compares with plain arrays such as { 1, "Listening 1",
        // ..., "", "A" }.
        return Field<DataGridView>(window, "gridQuestions").Rows.Cast<DataGridViewRow>()
            .Select(row => row.Cells.Cast<DataGridViewCell>().Select(cell => cell.Value ?? "").ToArray()).ToArray();
    }

    /// <summary>
    /// Sends Alt+F4 to the window through the message loop, as the keyboard does, and tells
    /// whether it reached the window.
    /// </summary>
    internal static bool AltF4Reaches(Form window)
    {
        bool reached = false;
        // |= keeps reached true once any F4 key-down arrives while the loop is pumped.
        KeyEventHandler seen = (sender, e) => reached |= e.KeyCode == Keys.F4;
        window.KeyDown += seen;
        Assembly forms = typeof(Form).Assembly;
        // This calls Mono's internal XplatUI.PostMessage with window, message, wParam and lParam.
        // It posts WM_SYSKEYDOWN (0x0104) with F4; bit 29 of lParam is the key-message context
        // flag that means Alt is held.
        forms.GetType("System.Windows.Forms.XplatUI").GetMethods(BindingFlags.Static | BindingFlags.NonPublic)
            .First(m => m.Name == "PostMessage" && m.GetParameters().Length == 4)
            .Invoke(null, new[] { window.Handle, Enum.ToObject(forms.GetType("System.Windows.Forms.Msg"), 0x0104), (IntPtr)(int)Keys.F4, (IntPtr)(1 << 29) });
        // The posted message only passes the message filters, and reaches KeyDown if no filter
        // swallows it, once the loop is pumped.
        Pump(50);
        window.KeyDown -= seen;
        return reached;
    }
}
