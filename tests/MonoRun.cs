using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace Tests
{
    /// <summary>
    /// Runs a program of this project under mono as a child process, from the output folder that
    /// its own build wrote, and gives back what it printed and its exit code.
    /// </summary>
    static class MonoRun
    {
        public static string OutputFolder(string part)
        {
            DirectoryInfo testOutput = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            string root = testOutput.Parent.Parent.Parent.Parent.FullName;
            return Path.Combine(root, part, "bin", testOutput.Parent.Name, testOutput.Name);
        }

        public static int Run(string exe, string arguments, string folder, out string output,
            IDictionary<string, string> environment = null)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo("mono", "\"" + exe + "\" " + arguments);
            startInfo.UseShellExecute = false;
            startInfo.RedirectStandardOutput = true;
            startInfo.WorkingDirectory = folder;
            if (environment != null)
                foreach (KeyValuePair<string, string> pair in environment)
                    startInfo.EnvironmentVariables[pair.Key] = pair.Value;
            using (Process process = Process.Start(startInfo))
            {
                output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return process.ExitCode;
            }
        }

        public static string NewTempFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
