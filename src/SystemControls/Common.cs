using System;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;

namespace SystemControls.Common
{
    public class Common
    {
        /// <summary>
        /// The course file that the program's settings (appSettings) give for the sign, or null.
        /// </summary>
        public static string Run(string sign)
        {
            string courseFile = ConfigurationManager.AppSettings[sign];
            return string.IsNullOrEmpty(courseFile) ? null : courseFile;
        }

        /// <summary>
        /// Opens the file with the operation; returns a value above 32 on success, and the error
        /// code (32 or less) on failure.
        /// </summary>
        public static IntPtr ShellExecute(IntPtr hwnd, string operation, string file, string parameters, string directory, int show)
        {
            try
            {
                Process.Start(new ProcessStartInfo(file, parameters ?? "")
                {
                    UseShellExecute = true,
                    Verb = operation ?? "",
                    WorkingDirectory = directory ?? ""
                });
                return new IntPtr(33);
            }
            catch (Win32Exception e)
            {
                return new IntPtr(Math.Min(e.NativeErrorCode, 32));
            }
        }

        public static void RunIE(string url)
        {
            Process.Start("iexplore.exe", url);
        }
    }
}
