using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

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
            // The program's own build output, beside the tests' (Dorvania.QuickbooksDesktop.Installer/bin/Debug/net48).
            var built = Path.Combine(Path.Combine(Repository, "Dorvania.QuickbooksDesktop.Installer"), "bin", TestBin.Parent!.Name, TestBin.Name);
            foreach (var file in Directory.GetFiles(built))
            {
                File.Copy(file, Path.Combine(ProgramFolder, Path.GetFileName(file)));
            }
        }

        private static readonly DirectoryInfo TestBin = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));

        /// <summary>The repository root, from the test's build output (tests/X/bin/Debug/net48).</summary>
        public static readonly string Repository = TestBin.Parent!.Parent!.Parent!.Parent!.Parent!.FullName;

        public string Root { get; }

        public string Home { get; }

        public string ProgramFolder { get; }

        public string InstallFolder(Guid clientId) => Path.Combine(Home, ".local", "share", "dorvania", clientId.ToString(), "quickbooksdesktop");

        /// <summary>
        /// Runs the program and returns its log. Output is not redirected: the connector it starts
        /// would hold the pipe open.
        /// </summary>
        public string Run(IDictionary<string, string> environment, params string[] args)
        {
            var start = new ProcessStartInfo("mono", "QuickbooksDesktopInstaller.exe " + string.Join(" ", args))
            {
                WorkingDirectory = ProgramFolder,
                UseShellExecute = false
            };
            start.EnvironmentVariables["HOME"] = Home;
            start.EnvironmentVariables["TMPDIR"] = Directory.CreateDirectory(Path.Combine(Root, "tmp")).FullName;
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            foreach (var pair in environment)
            {
                start.EnvironmentVariables[pair.Key] = pair.Value;
            }

            using var process = Process.Start(start)!;
            if (!process.WaitForExit(120_000))
            {
                process.Kill();
            }

            // The log starts beside the program and is moved to the install folder by the update.
            return string.Join("\n", Directory.GetFiles(Root, $"{Guid.Empty:D}.log", SearchOption.AllDirectories).Select(File.ReadAllText));
        }

        public void Dispose()
        {
            try { Directory.Delete(Root, true); } catch (IOException) { }
        }
    }
}
