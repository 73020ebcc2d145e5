/*
 * These tests cover the sign-in and start paths. Each test builds LoginFrm, TipFrm, KaoShengInfo
 * or BaseFrm directly, then pumps the message loop so load handlers run. It calls private click
 * handlers by reflection through the WindowTest helpers and then checks which windows are open and
 * the static Comon state. Comon and Application.OpenForms are shared between tests. The tests
 * depend on WindowTest's constructor laying out the sample package and resetting Comon, and on its
 * Dispose closing every window.
 */
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using ElviDor;
using Xunit;

public class StartTests : WindowTest
{
    [Fact]
    public void ExamStartUnpacksThePackageAndKeepsTheSignInOpen()
    {
        // With the "/开始考试" start, unpacking already happens on Show plus Pump, before any click.
        LoginFrm login = new LoginFrm("1001", "ENG", true, "/开始考试", null);
        login.Show();
        Pump();

        Assert.True(login.Visible);
        Assert.True(File.Exists(Comon.Volume + "\\Exam\\1001_data\\material.txt"));
        Assert.True(File.Exists(Comon.Volume + "\\Exam\\readme.txt"));
        // The standard file must not stay beside the candidate's material; it is expected in
        // StandardTemp under the program folder instead.
        Assert.False(File.Exists(Comon.Volume + "\\Exam\\1001_standard.txt"));
        Assert.True(File.Exists(Dir + "StandardTemp\\1001_standard.txt"));
    }

    [Fact]
    public void StartWithAnotherParasEndsTheProgram()
    {
        // The program runs in its own mono process so that its exit does not end the test run. It
        // is expected to end with code 0 within 60 seconds.
        Process program = Process.Start(new ProcessStartInfo("mono", "ElviDor.exe 1001 ENG true other") { WorkingDirectory = Dir, UseShellExecute = false });

        Assert.True(program.WaitForExit(60000));
        Assert.Equal(0, program.ExitCode);
    }

    [Fact]
    public void SignInReadsTheCourseAndOpensTheCandidateWindow()
    {
        LoginFrm login = new LoginFrm("1001", "ENG", true, "/开始考试", null);
        login.Show();
        Pump();

        Click(login, "picbtn_login_Click");

        Assert.Equal("英语", Comon.CurrentCourse.Name);
        Assert.Equal("english.css", Comon.CurrentCourse.Css);
        Assert.NotNull(Open<KaoShengInfo>());
        Assert.Null(Open<LoginFrm>());
    }

    [Theory]
    [InlineData(typeof(LoginFrm), "picbtn_exit_Click")]
    [InlineData(typeof(KaoShengInfo), "picCloseForm_Click")]
    public void ExitEndsTheProgram(System.Type windowType, string handler)
    {
        // This extra sign-in window lets the empty-forms check prove that the handler ends every
        // window, not just its own.
        new LoginFrm(true).Show();
        // The cast gives both branches of the conditional the common type Form.
        Form window = windowType == typeof(LoginFrm) ? new LoginFrm("1001", "ENG", true, "/开始考试", null) : (Form)new KaoShengInfo();
        window.Show();
        Pump();

        Click(window, handler);
        Pump();

        Assert.Empty(Application.OpenForms);
    }

    [Fact]
    public void BackFromTheCandidateWindowOpensTheSignInThatStaysOpen()
    {
        KaoShengInfo info = new KaoShengInfo();
        info.Show();

        Click(info, "picGoBack_Click");
        Pump();

        Assert.True(info.IsDisposed);
        Assert.True(Open<LoginFrm>().Visible);
    }

    [Fact]
    public void EnterAndStartOpenTheExamToolbarAndQuestionWindow()
    {
        string number = null;
        // The callback has to read ExamInfo here, because after btnStart_Click that window is
        // gone.
        TipFrm toolbar = StartExam(info => number = Field<Label>(info, "lblNumber").Text);

        Assert.Equal("准考证号：1001", number);
        Assert.Null(Open<ExamInfo>());
        Assert.True(toolbar.Visible);
        Assert.False(Comon.Practice);
        Assert.True(Open<KaoShiUI>().Visible);
        // The sample package yields 13 answer entries.
        Assert.Equal(13, Comon.UserAnswer.Count);
    }

    [Fact]
    public void PracticeStartReadsPrepareDatUnpacksAndOpensTheQuestionWindow()
    {
        TipFrm toolbar = StartPractice();

        Assert.True(Comon.Practice);
        Assert.Equal("英语练习", Comon.CurrentCourse.Name);
        Assert.Equal(90, Comon.TestTimeleft);
        Assert.Equal(6, Comon.ProblemTypeS.Count);
        Assert.True(File.Exists(Comon.Volume + "ExamProenter/1001_data/material.txt"));
        Assert.True(File.Exists(Dir + "ExamLatest\\1001_standard.txt"));
        Assert.True(Open<KaoShiUI>().Visible);
    }

    [Theory]
    [InlineData(StateOfFormClose.Cancel, true, true)]
    [InlineData(StateOfFormClose.Hide, false, true)]
    [InlineData(StateOfFormClose.Close, false, false)]
    public void ClosingFollowsTheCloseState(StateOfFormClose state, bool staysVisible, bool staysOpen)
    {
        // The second window checks that closing one BaseFrm leaves the others showing.
        BaseFrm other = new BaseFrm();
        BaseFrm window = new BaseFrm { isCloseFrm = state };
        other.Show();
        window.Show();

        window.Close();
        // Cancel keeps the window shown and alive, Hide hides it but leaves it undisposed, and
        // Close disposes it.
        Pump(50);

        Assert.Equal(staysVisible, window.Visible);
        Assert.Equal(staysOpen, !window.IsDisposed);
        Assert.True(other.Visible);
    }
}
