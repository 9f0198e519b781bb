using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace QuickbooksDesktopInstaller.Tests.Support
{
    /// <summary>
    /// Runs the built installer as a user would, under Mono, from a folder of the test's choosing,
    /// with HOME (and so Mono's HKCU registry and LocalApplicationData) in a temp folder.
    /// </summary>
    public sealed class ProgramRun : IDisposable
    {
        public ProgramRun(string programFolderName = "installer")
        {
            Root = Path.Combine(Path.GetTempPath(), "qbd-" + Guid.NewGuid().ToString("N"));
            Home = Path.Combine(Root, "home");
            ProgramFolder = Path.Combine(Root, programFolderName);
            Directory.CreateDirectory(Home);
            Directory.CreateDirectory(ProgramFolder);
            // The program's own build output (tests/X/bin/Debug/net48 -> 029_…/bin/Debug/net48).
            var testBin = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
            var repository = testBin.Parent!.Parent!.Parent!.Parent!.Parent!.FullName;
            var built = Path.Combine(Directory.GetDirectories(repository, "029_*")[0], "bin", testBin.Parent.Name, testBin.Name);
            foreach (var file in Directory.GetFiles(built))
            {
                File.Copy(file, Path.Combine(ProgramFolder, Path.GetFileName(file)));
            }
        }

        public string Root { get; }

        public string Home { get; }

        public string ProgramFolder { get; }

        public string InstallFolder(Guid clientId) => Path.Combine(Home, ".local", "share", "dorvania", clientId.ToString(), "quickbooksdesktop");

        public (int ExitCode, string Output) Run(IDictionary<string, string> environment, params string[] args)
        {
            var start = new ProcessStartInfo("mono", "QuickbooksDesktopInstaller.exe " + string.Join(" ", args))
            {
                WorkingDirectory = ProgramFolder,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            start.EnvironmentVariables["HOME"] = Home;
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            foreach (var pair in environment)
            {
                start.EnvironmentVariables[pair.Key] = pair.Value;
            }

            using var process = Process.Start(start)!;
            var error = process.StandardError.ReadToEndAsync();
            var output = process.StandardOutput.ReadToEnd();
            if (!process.WaitForExit(120_000))
            {
                process.Kill();
            }

            return (process.ExitCode, output + error.Result);
        }

        public void Dispose()
        {
            try { Directory.Delete(Root, true); } catch (IOException) { }
        }
    }
}
