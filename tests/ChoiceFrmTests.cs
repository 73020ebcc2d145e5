/*
 * Exercises the answer-card window ChoiceFrm. It opens the window from a practice session, calls
 * its private handlers by name and reads its private fields through the WindowTest helpers. The
 * tests check the question cards, moving between questions and the practice records an answer
 * writes. They also check the question mark, folding the list, closing back to the question
 * window, and the note, explanation and plug-in windows it opens.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ElviDor;
using SystemControls;
using Xunit;

public class ChoiceFrmTests : WindowTest
{
    private readonly ChoiceFrm choice;

    /// <summary>
    /// xUnit builds a new instance for each test, so every test starts with a fresh practice
    /// session and a ChoiceFrm opened from the question window's title.
    /// </summary>
    public ChoiceFrmTests()
    {
        StartPractice();
        Click(Open<KaoShiUI>(), "lblTitle_Click");
        choice = Open<ChoiceFrm>();
    }

    [Fact]
    public void LoadMakesOneCardPerSingleChoiceQuestionAndShowsTheFirst()
    {
        BtnCard[] cards = Cards();

        Assert.Equal(new[] { "1", "2", "3" }, cards.Select(c => c.SetText));
        Assert.Equal(new object[] { "1", "2", "3" }, cards.Select(c => c.Tag));
        // The cards are laid out 36 pixels apart, so the third starts at 2 × 36 = 72.
        Assert.Equal(new[] { 0, 36, 72 }, cards.Select(c => c.Left));
        Assert.Equal(1, Serial());
        // The first question's page is expected to hold four TD cells; Option below picks among
        // them by their Background style.
        Assert.Equal(4, Page().GetElementsByTagName("TD").Count);
    }

    [Fact]
    public void PreviousNextAndACardMoveBetweenQuestionsAndStopAtTheEnds()
    {
        // Previous on the first question leaves serial at 1. Three Nexts from 1 stop at the last
        // question, 3, and the next button's cursor drops back to Default there.
        Click(choice, "PreviousClick");
        Assert.Equal(1, Serial());

        Click(choice, "NextClick");
        Click(choice, "NextClick");
        Click(choice, "NextClick");
        Assert.Equal(3, Serial());
        Assert.Equal(Cursors.Default, Field<PictureBox>(choice, "nextButton").Cursor);

        BtnCard second = Cards()[1];
        // The card's click handler is called directly; it moves to the question in the card's Tag,
        // 2, and re-enables Previous.
        second.btnClick(second, EventArgs.Empty);
        Assert.Equal(2, Serial());
        Assert.Equal(Cursors.Hand, Field<PictureBox>(choice, "previousButton").Cursor);
    }

    [Fact]
    public void AnOptionStoresTheAnswerAndInPracticeWritesTheRecords()
    {
        // In practice for exam 1001, choosing A on question 1 is expected to record one try with
        // no wrong answer and no memory row. Choosing B afterwards adds a wrong answer, clears
        // IfRight and creates a memory row with step 1.
        Option("A").RaiseEvent("onclick");

        TiMuInfo first = Comon.UserAnswer.Find(t => t.ResID == "1");
        Assert.Equal("A", first.Answers);
        Assert.True(first.isAnswered && Cards()[0].IsAnswered);
        SystemHelpLibrary.Model.JFT_Record record = new SystemHelpLibrary.BLL.JFT_Record().GetModelByIdAndExamNumber("1", "1001");
        Assert.Equal(new[] { 1, 0 }, new[] { record.Totals, record.Wrongs });
        Assert.Null(new SystemHelpLibrary.BLL.JFT_Memory().GetModel("1"));

        Option("B").RaiseEvent("onclick");

        record = new SystemHelpLibrary.BLL.JFT_Record().GetModelByIdAndExamNumber("1", "1001");
        Assert.Equal(1, record.Wrongs);
        Assert.False(record.IfRight);
        Assert.Equal(1, new SystemHelpLibrary.BLL.JFT_Memory().GetModel("1").MemoryStep);
    }

    [Fact]
    public void TheCheckboxMarksAndUnmarksTheQuestion()
    {
        // The first click puts serial 1 into Comon.Target and restyles the checkbox; the second
        // click takes it out again.
        Page().GetElementById("checkbox").RaiseEvent("onclick");
        Assert.Equal(new[] { 1 }, Comon.Target);
        Assert.Contains("beibaojiejuz", Page().GetElementById("checkbox").Style);

        Page().GetElementById("checkbox").RaiseEvent("onclick");
        Assert.Empty(Comon.Target);
    }

    [Fact]
    public void TheListFoldsAndUnfolds()
    {
        PictureBox toggle = Field<PictureBox>(choice, "rightButton");

        Click(choice, "listFlod");
        Assert.False(Field<Panel>(choice, "movePanel").Visible);
        Assert.Same(Field<Panel>(choice, "toolPanel"), toggle.Parent);

        Click(choice, "listFlod");
        Assert.True(Field<Panel>(choice, "movePanel").Visible);
        Assert.Same(Field<Panel>(choice, "movePanel"), toggle.Parent);
    }

    [Fact]
    public void ClosingAsksAndOnOkGoesBackToTheQuestionWindow()
    {
        // The ProgressFrm dialog's result decides the close. Cancel keeps ChoiceFrm open, while OK
        // hides it without disposing it and shows TipFrm and KaoShiUI again.
        WhenModal<ProgressFrm>(DialogResult.Cancel);
        Click(choice, "CloseWindow");
        Assert.True(choice.Visible);

        WhenModal<ProgressFrm>(DialogResult.OK);
        Click(choice, "CloseWindow");
        Assert.False(choice.Visible);
        Assert.False(choice.IsDisposed);
        Assert.True(Open<TipFrm>().Visible && Open<KaoShiUI>().Visible);
    }

    [Fact]
    public void NotesAndExplanationOpenForTheCurrentQuestion()
    {
        // Moving to question 2 first shows that both windows follow the current question: the note
        // window gets ResID "2" and the explanation grid gets that question's text.
        Click(choice, "NextClick");
        string noteFor = null;
        object title = null;

        WhenModal<BijiFrm>(DialogResult.OK, notes => noteFor = Field<string>(notes, "ResID"));
        Click(choice, "noteClick");
        WhenModal<ProblemSyn>(DialogResult.OK, explanation => title = Field<DataGridView>(explanation, "gridQuestions").Rows[0].Cells[1].Value);
        Click(choice, "answerExplainClick");

        Assert.Equal("2", noteFor);
        Assert.Equal("She ___ tea.", title);
    }

    [Fact]
    public void ThePlugInTestStartsCwWithResKeyTest()
    {
        Click(choice, "picTestClick");

        // Expects CW.EXE to have been started with the path of ResKeyTest.exe under Dir as its
        // only argument.
        Assert.Equal("CW.EXE " + Dir + "ResKeyTest.exe", StandInLine("CW.EXE"));
    }

    private BtnCard[] Cards()
    {
        return Field<Panel>(choice, "cardPanel").Controls.Cast<BtnCard>().ToArray();
    }

    private int Serial()
    {
        return Field<int>(choice, "serial");
    }

    private HtmlDocument Page()
    {
        return Field<WebBrowser>(choice, "webBrowser1").Document;
    }

    private HtmlElement Option(string letter)
    {
        // An option's cell is found by the "Background:X;" text in its markup, where X is the
        // option letter.
        return Page().GetElementsByTagName("TD").Cast<HtmlElement>().First(cell => cell.OuterHtml.Contains("Background:" + letter + ";"));
    }
}
