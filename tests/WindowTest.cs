using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ElviDor;
using JFTUtility;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Lays the sample exam package from stubs/ into the program folder before each test, and closes
/// every window after it.
/// </summary>
public abstract class WindowTest : IDisposable
{
    protected static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;
    protected static readonly string Log = Path.Combine(Dir, "stand-ins.log");

    protected WindowTest()
    {
        Process lay = Process.Start(new ProcessStartInfo("bash", "\"" + Path.Combine(Dir, "../../../../stubs/sample/lay.sh") + "\" \"" + Dir + "\"") { UseShellExecute = false });
        lay.WaitForExit();
        Assert.Equal(0, lay.ExitCode);
        File.Delete(Log);
        Comon.iTerminal = -1;
        Comon.entryChoice = false;
    }

    public void Dispose()
    {
        foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
        {
            if (form is TipFrm toolbar)
            {
                Field<System.Windows.Forms.Timer>(toolbar, "timer").Stop();
            }
            if (form is BaseFrm window)
            {
                window.isCloseFrm = StateOfFormClose.Close;
            }
            form.Dispose();
        }
        Hook.Instance().UnHook();
        Pump(50);
    }

    /// <summary>
    /// Runs the message loop for a while, so that timers tick and windows load.
    /// </summary>
    protected static void Pump(int milliseconds = 200)
    {
        for (DateTime end = DateTime.Now.AddMilliseconds(milliseconds); DateTime.Now < end; Thread.Sleep(10))
        {
            Application.DoEvents();
        }
    }

    /// <summary>
    /// The practice start, as Program.Main makes it: the toolbar, which opens the question window.
    /// </summary>
    protected static TipFrm StartPractice()
    {
        TipFrm toolbar = new TipFrm("1001", "ENG", true, "bookTest", null);
        toolbar.Show();
        Pump();
        return toolbar;
    }

    /// <summary>
    /// The exam start: sign in, enter, and start from the exam's information, handed to inspect first.
    /// </summary>
    protected static TipFrm StartExam(Action<ExamInfo> inspect = null)
    {
        LoginFrm login = new LoginFrm("1001", "ENG", true, "/开始考试", null);
        login.Show();
        Pump();
        Click(login, "picbtn_login_Click");
        Click(Open<KaoShengInfo>(), "picLogin_Click");
        inspect?.Invoke(Open<ExamInfo>());
        Click(Open<ExamInfo>(), "btnStart_Click");
        Pump();
        return Open<TipFrm>();
    }

    /// <summary>
    /// Changes the practice database, Prepare.dat, before a start reads it.
    /// </summary>
    protected static void Practice(string sql)
    {
        SystemHelpLibrary.SqliteHelper.ConStr = Dir + "User/ENG/Prepare.dat";
        SystemHelpLibrary.SqliteHelper.ExecuteNonQuery(sql);
    }

    protected static T Open<T>() where T : Form
    {
        return Application.OpenForms.OfType<T>().LastOrDefault();
    }

    /// <summary>
    /// Calls a window's private handler, as a click on its control does.
    /// </summary>
    protected static void Click(object window, string handler, object sender = null)
    {
        window.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
            .Invoke(window, new[] { sender, EventArgs.Empty });
    }

    protected static T Field<T>(object owner, string name)
    {
        for (Type type = owner.GetType(); type != null; type = type.BaseType)
        {
            FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (field != null)
            {
                return (T)field.GetValue(owner);
            }
        }
        throw new MissingFieldException(name);
    }

    /// <summary>
    /// When the next modal window T opens, hands it to inspect and then closes it with the result.
    /// </summary>
    protected static void WhenModal<T>(DialogResult result, Action<T> inspect = null) where T : Form
    {
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (sender, e) =>
        {
            T window = Open<T>();
            if (window != null && window.Visible)
            {
                timer.Stop();
                inspect?.Invoke(window);
                window.DialogResult = result;
            }
        };
        timer.Start();
    }

    /// <summary>
    /// Waits for a stand-in program to write its line to stand-ins.log.
    /// </summary>
    protected static string StandInLine(string program)
    {
        for (int i = 0; i < 300; i++, Thread.Sleep(100))
        {
            string line = File.Exists(Log) ? File.ReadAllLines(Log).FirstOrDefault(l => l.StartsWith(program)) : null;
            if (line != null)
            {
                return line;
            }
        }
        return null;
    }
}
