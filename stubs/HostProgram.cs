// Stand-in for the host programs that the windows start by name: explorer.exe (opens a folder),
// CW.EXE (the plug-in tester) and UploadAndDownload.exe (the upload and download tool). Built once
// under each name; it prints its own name and arguments, appends the same line to stand-ins.log
// beside it, so that a try can see it ran, and exits.
using System;
using System.IO;
using System.Reflection;

static class HostProgram
{
    static void Main(string[] args)
    {
        string exe = Assembly.GetEntryAssembly().Location;
        string line = Path.GetFileName(exe) + " " + string.Join(" ", args);
        Console.WriteLine(line);
        File.AppendAllText(Path.Combine(Path.GetDirectoryName(exe), "stand-ins.log"), line + Environment.NewLine);
    }
}
