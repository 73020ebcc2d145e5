using System;
using System.Linq;
using System.Windows.Forms;
using ElviDor;
using Xunit;

public class ToolbarTests : WindowTest
{
    [Fact]
    public void TheCountdownRunsFromTheExamsTimeInTheToolbarAndInChoiceFrm()
    {
        // Setting Time to 60 in Prepare.dat before the start makes the countdown begin at 60:00.
        Practice("update FENVEVIO_Exam set Time = 60");
        TipFrm toolbar = StartPractice();
        Click(Open<KaoShiUI>(), "lblTitle_Click");

        // After about 1.3 seconds of pumping, the clock should read 59:5x. The regex accepts any
        // last digit because the exact number of ticks varies.
        Pump(1300);

        Label clock = Field<Label>(toolbar, "lblTimeLine");
        Assert.Matches(@"^ 距离结束59:5\d$", clock.Text);
        // ChoiceFrm, opened through lblTitle_Click, must show the same text as the toolbar clock.
        Assert.Equal(clock.Text, Field<Label>(Open<ChoiceFrm>(), "timeLabel").Text);
    }

    [Fact]
    public void ShowHideTogglesTheQuestionWindow()
    {
        TipFrm toolbar = StartPractice();
        KaoShiUI questions = Open<KaoShiUI>();

        Click(toolbar, "lblShowHide_Click");
        Assert.False(questions.Visible);
        Assert.Equal("关闭题目", Field<Label>(toolbar, "lblShowHide").Text);

        // A second click restores the window and the label text.
        Click(toolbar, "lblShowHide_Click");
        Assert.True(questions.Visible);
        Assert.Equal("显示题目", Field<Label>(toolbar, "lblShowHide").Text);
    }

    [Fact]
    public void SaveAnswersMarksTheSectionAnsweredAndOpensTheUsrFolder()
    {
        TipFrm toolbar = StartPractice();

        Click(toolbar, "lblSaveAnswer_Click");

        Assert.True(Comon.UserAnswer.First(t => t.ProblemTypeId == 151).isAnswered);
        Assert.Equal("explorer.exe " + Comon.Volume + "\\usr", StandInLine("explorer.exe"));
    }

    [Fact]
    public void ReportToolAndChoiceSubmitShowTheProgress()
    {
        TipFrm toolbar = StartPractice();
        // With one of the 13 entries answered, the progress label reports 1 and 13.
        Comon.UserAnswer[0].isAnswered = true;
        string[] progress = null;
        Action<ProgressFrm> read = window => progress = new[] { Field<Label>(window, "lblQuestion").Text,
            Field<Label>(window, "lblProgress").Text, Field<Button>(window, "btnCancel").Visible.ToString() };

        // The timer ticks inside the dialog's modal loop and closes it with OK.
        WhenModal(DialogResult.OK, read);
        Click(toolbar, "lblReportAndProEnterTool_Click");
        Assert.Equal(new[] { "", "已答 1 题，共 13 题", "False" }, progress);

        Click(Open<KaoShiUI>(), "lblTitle_Click");
        // Resetting progress makes sure the second check reads the dialog opened from ChoiceFrm.
        progress = null;
        WhenModal(DialogResult.OK, read);
        Click(Open<ChoiceFrm>(), "submitClick");
        Assert.Equal(new[] { "", "已答 1 题，共 13 题", "False" }, progress);
    }

    [Fact]
    public void UploadAndDownloadStartsItsProgram()
    {
        TipFrm toolbar = StartPractice();

        Click(toolbar, "lblUploadAndDownload_Click");

        Assert.Equal("UploadAndDownload.exe " + Dir + "UploadAndDownload.exe", StandInLine("UploadAndDownload.exe"));
    }

    [Fact]
    public void QuitCancelledAtTheProgressKeepsTheExamRunning()
    {
        TipFrm toolbar = StartPractice();

        // Cancelling the progress dialog must leave the toolbar, its timer and the question window
        // running.
        WhenModal<ProgressFrm>(DialogResult.Cancel);
        Click(toolbar, "lblQuit_Click");
        Pump(50);

        Assert.True(toolbar.Visible);
        Assert.True(Field<Timer>(toolbar, "timer").Enabled);
        Assert.True(Open<KaoShiUI>().Visible);
    }

    [Fact]
    public void ResultsCountAndScoreEachTypeAndClosingThemEndsTheProgram()
    {
        TipFrm toolbar = StartPractice();
        KaoShiUI questions = Open<KaoShiUI>();
        Answer("1", "A");
        Answer("2", "C");
        Answer("11", "A");

        ExamRerultFrm results = new ExamRerultFrm(questions.ExamDt);
        results.Show();

        Assert.Equal(3, Comon.Defen);
        Assert.Equal(16, Comon.Zongfen);
        DataGridViewRow single = Field<DataGridView>(results, "gridResult").Rows[0];
        // Cells are compared as boxed values, so the expected types matter: ints for the counts,
        // doubles for 2.0 and 6.0, and strings for the type name and the percentage.
        Assert.Equal(new object[] { "单选题", 3, 1, 1, 2, 1, 2.0, 6.0, "33.3%" }, single.Cells.Cast<DataGridViewCell>().Select(c => c.Value));

        // Each BaseFrm is switched to Close first, because under its other states Close would
        // cancel or hide instead of disposing. The toolbar timer is stopped so it no longer ticks.
        questions.isCloseFrm = StateOfFormClose.Close;
        questions.Close();
        Field<Timer>(toolbar, "timer").Enabled = false;
        toolbar.isCloseFrm = StateOfFormClose.Close;
        toolbar.Close();
        results.Close();
        Pump(50);
        Assert.Empty(Application.OpenForms);
    }

    /// <summary>
    /// This helper sets the answer text on the entry with the given ResID and marks that entry
    /// answered, which is what the score and progress counts read.
    /// </summary>
    private static void Answer(string resId, string answer)
    {
        TiMuInfo entry = Comon.UserAnswer.Find(t => t.ResID == resId);
        entry.Answers = answer;
        entry.isAnswered = true;
    }
}
