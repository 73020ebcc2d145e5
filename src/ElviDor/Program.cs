using System;
using System.Windows.Forms;

namespace ElviDor
{
    static class Program
    {
        /// <summary>
        /// Started as: ExamNumber Sign IsActived Paras. "bookTest" opens the practice toolbar,
        /// anything else the sign-in window; each window closes itself on a Paras it does not take.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            bool isActived = bool.Parse(args[2]);
            if (args[3] == "bookTest")
            {
                new TipFrm(args[0], args[1], isActived, args[3], null).Show();
            }
            else
            {
                new LoginFrm(args[0], args[1], isActived, args[3], null).Show();
            }
            Application.Run();
        }
    }
}
