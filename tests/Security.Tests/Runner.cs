using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace Security.Tests
{
    /// <summary>
    /// Starts a built program under mono, as its users do, and collects what it prints.
    /// </summary>
    internal static class Runner
    {
        public static readonly string BinDir = Path.GetDirectoryName(typeof(Runner).Assembly.Location);

        public static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "sec-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static (int Code, string Output) Run(string exe, string workDir, string[] env, params string[] args)
        {
            return Exec("mono", Quote(Path.Combine(BinDir, exe)) + " " + string.Join(" ", args.Select(Quote)), workDir, env);
        }

        /// <summary>
        /// Runs a command with MONO_IOMAP=all and the given environment variables (name, value, ...).
        /// </summary>
        public static (int Code, string Output) Exec(string command, string arguments, string workDir, string[] env)
        {
            var psi = new ProcessStartInfo(command, arguments)
            {
                WorkingDirectory = workDir,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            for (int i = 0; i + 1 < (env?.Length ?? 0); i += 2)
                psi.EnvironmentVariables[env[i]] = env[i + 1];
            using (var p = Process.Start(psi))
            {
                var err = p.StandardError.ReadToEndAsync();
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                // A negative exit code reaches the shell as its low byte, e.g. -3 as 253.
                return (p.ExitCode > 127 ? p.ExitCode - 256 : p.ExitCode, output + err.Result);
            }
        }

        /// <summary>
        /// Runs a set-up command, which must succeed.
        /// </summary>
        public static void Shell(string command, string arguments, string workDir, string[] env)
        {
            var run = Exec(command, arguments, workDir, env);
            Xunit.Assert.True(run.Code == 0, run.Output);
        }

        /// <summary>
        /// Writes an empty PDF of that many pages as doc.pdf in the folder.
        /// </summary>
        public static string MakePdf(string dir, int pages)
        {
            var document = new PdfSharp.Pdf.PdfDocument();
            for (int i = 0; i < pages; i++)
                document.AddPage();
            string path = Path.Combine(dir, "doc.pdf");
            document.Save(path);
            return path;
        }

        public static string Quote(string arg)
        {
            return "\"" + arg.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
        }
    }
}
