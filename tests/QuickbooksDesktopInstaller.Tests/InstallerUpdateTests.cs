/*
 * Runs the update verb of the built program end to end and checks the files, registry values and
 * processes it leaves. Prepare fills BackendStandIn's package folder and lays out an existing
 * install folder holding one old file. Update then sets the framework Release value and the SDK
 * class key in Mono's registry. It runs the program with the repository's stubs directory first on
 * PATH and, in a finally, restores those keys and kills any connector the run started. The tests
 * differ only in the old file they keep and the registry state they set, which chooses the path
 * taken: a normal update, a rollback or an SDK install.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using QuickbooksDesktopInstaller.Tests.Support;
using Xunit;

namespace QuickbooksDesktopInstaller.Tests
{
    /// <summary>
    /// The headless update, run as a user runs it: the built program under Mono against the
    /// backend stand-in, with the machine state in Mono's registry.
    /// </summary>
    [Collection(LoggingQbdApiEnvironment.Name)]
    public class InstallerUpdateTests
    {
        /// <summary>
        /// The Release DWORD under this key is what SetRelease writes before each run, to choose
        /// whether the framework check passes.
        /// </summary>
        private const string FrameworkKey = @"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full";
        /// <summary>
        /// Update only creates or deletes this key and never sets a value in it, so for the run its
        /// presence alone marks the SDK as present.
        /// </summary>
        private const string SdkKey = @"CLSID\{22E885D7-FB0B-49E3-B905-CCA6BD526B52}";

        /// <summary>
        /// xunit builds a new instance for each test, so every test gets its own client id and
        /// therefore its own install folder.
        /// </summary>
        private readonly Guid _clientId = Guid.NewGuid();

        [Fact]
        public void UpdateInstallsThePackageKeepsSettingsSetsTheRunKeyAndStartsTheConnector()
        {
            using var run = new ProgramRun();
            using var backend = Prepare(run, existing: ("settings.json", "{\"kept\":true}"));

            var output = Update(run, backend, releaseInstalled: 528040, sdkInstalled: true);

            var installFolder = run.InstallFolder(_clientId);
            Assert.True(File.Exists(Path.Combine(installFolder, "QuickbooksDesktopConnector.exe")), output);
            // The package also carries a settings.json ({"fromPackage":true}), so this shows the
            // existing file is kept over the packaged one.
            Assert.Equal("{\"kept\":true}", File.ReadAllText(Path.Combine(installFolder, "settings.json")));
            // The launched connector writes its arguments to this log, so "args=/u" shows the new
            // connector was started with /u.
            Assert.Contains("args=/u", File.ReadAllText(Path.Combine(installFolder, "connector-args.log")));
            // Mono keeps the registry as XML files under the home folder. The Run key is read from
            // that file to check the entry's name and the path to the new exe.
            var runKey = File.ReadAllText(Path.Combine(run.Home, ".mono", "registry", "CurrentUser", "software", "microsoft", "windows", "currentversion", "run", "values.xml"));
            Assert.Contains($"Dorvaniaquickbooksdesktop_{_clientId}", runKey);
            Assert.Contains(Path.Combine(installFolder, "QuickbooksDesktopConnector.exe"), runKey);
            Assert.Contains(backend.Requests, r => r.Contains("POST /log"));
            var log = File.ReadAllText(Path.Combine(installFolder, "Logs", $"{Guid.Empty:D}.log"));
            Assert.Contains("Process started with arguments", log);
            Assert.Contains("Update sequence exited.", log);
            Assert.Equal("ICON", File.ReadAllText(Path.Combine(installFolder, "client_icon")));
            Assert.Equal("LOGO", File.ReadAllText(Path.Combine(installFolder, "client_logo")));
            // After a successful update no _backup_* folder is left, and the extraction folder
            // under tmp is removed as well.
            Assert.Empty(Directory.GetDirectories(installFolder, "_backup_*"));
            Assert.False(Directory.Exists(Path.Combine(run.Root, "tmp", "dorvania", _clientId.ToString(), "quickbooksdesktop", "update")));
        }

        [Fact]
        public void FailureAfterTheBackupRestoresTheOldFilesAndRestartsTheOldConnector()
        {
            using var run = new ProgramRun();
            using var backend = Prepare(run, existing: ("version.txt", "old"));
            // The package's "new" differs from the installed "old", so the content read afterwards
            // shows which set ended up in place.
            File.WriteAllText(Path.Combine(backend.PackageFolder, "version.txt"), "new");

            // .NET Framework too old: the check after extraction fails.
            var output = Update(run, backend, releaseInstalled: 1, sdkInstalled: true);

            var installFolder = run.InstallFolder(_clientId);
            // The rollback must restore "old", restart the connector with /u and still remove its
            // backup folder.
            Assert.True(File.ReadAllText(Path.Combine(installFolder, "version.txt")) == "old", output);
            Assert.Contains("args=/u", File.ReadAllText(Path.Combine(installFolder, "connector-args.log")));
            Assert.Empty(Directory.GetDirectories(installFolder, "_backup_*"));
        }

        [Fact]
        public void MissingSdkIsInstalledWithWindowsInstaller()
        {
            using var run = new ProgramRun();
            using var backend = Prepare(run, existing: ("settings.json", "{}"));

            var output = Update(run, backend, releaseInstalled: 528040, sdkInstalled: false);

            var msiexec = File.ReadAllText(Path.Combine(run.Root, "msiexec.log"));
            // The stub msiexec on PATH writes each argument in brackets to MSIEXEC_LOG. This shows
            // /i was given the MSI copied into the install folder, with /passive.
            Assert.Contains($"[/i] [{Path.Combine(run.InstallFolder(_clientId), "QbdSdk.msi")}] [/passive]", msiexec);
            Assert.Contains("args=/u", File.ReadAllText(Path.Combine(run.InstallFolder(_clientId), "connector-args.log")));
        }

        /// <summary>
        /// Seeds the package with the connector exe built beside the tests, a settings.json and a
        /// dummy MSI. It then creates the install folder with the same exe plus the one given file.
        /// The caller owns and disposes the returned backend.
        /// </summary>
        private BackendStandIn Prepare(ProgramRun run, (string Name, string Content) existing)
        {
            var backend = new BackendStandIn(run.Root, _clientId);
            var connector = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QuickbooksDesktopConnector.exe");
            File.Copy(connector, Path.Combine(backend.PackageFolder, "QuickbooksDesktopConnector.exe"));
            File.WriteAllText(Path.Combine(backend.PackageFolder, "settings.json"), "{\"fromPackage\":true}");
            File.WriteAllText(Path.Combine(backend.PackageFolder, "QbdSdk.msi"), "MSI");

            var installFolder = Directory.CreateDirectory(run.InstallFolder(_clientId)).FullName;
            File.Copy(connector, Path.Combine(installFolder, "QuickbooksDesktopConnector.exe"));
            File.WriteAllText(Path.Combine(installFolder, existing.Name), existing.Content);
            return backend;
        }

        private string Update(ProgramRun run, BackendStandIn backend, int releaseInstalled, bool sdkInstalled)
        {
            // Remembers the current Release, which is null if the key or value is absent, so the
            // finally can put it back.
            var release = Registry.LocalMachine.OpenSubKey(FrameworkKey)?.GetValue("Release");
            SetRelease(releaseInstalled);
            var hadSdk = Registry.ClassesRoot.OpenSubKey(SdkKey) != null;
            // Only the key's existence matters, so the created key is disposed at once.
            // DeleteSubKeyTree with false does not throw when the key is already gone.
            if (sdkInstalled) Registry.ClassesRoot.CreateSubKey(SdkKey)!.Dispose();
            else Registry.ClassesRoot.DeleteSubKeyTree(SdkKey, false);
            try
            {
                return run.Run(new Dictionary<string, string>
                {
                    ["Service_QbdApi_BaseUri"] = backend.BaseUri.ToString(),
                    ["Service_QbdApi_SharedSecret"] = BackendStandIn.Secret,
                    ["PATH"] = Path.Combine(ProgramRun.Repository, "stubs", "bin") + ":" + Environment.GetEnvironmentVariable("PATH"),
                    ["MSIEXEC_LOG"] = Path.Combine(run.Root, "msiexec.log")
                }, "update", "--client", _clientId.ToString());
            }
            finally
            {
                // Restores the previous Release only when one was read, and puts the SDK key back
                // to how it was found.
                if (release != null) SetRelease((int)release);
                if (hadSdk) Registry.ClassesRoot.CreateSubKey(SdkKey)!.Dispose();
                else Registry.ClassesRoot.DeleteSubKeyTree(SdkKey, false);
                // Runs even when the program fails or throws, so no connector started by this test
                // keeps running after it.
                StopConnectors(run.InstallFolder(_clientId));
            }
        }

        private static void SetRelease(int release)
        {
            // CreateSubKey opens the key if it exists and creates it otherwise.
            using var key = Registry.LocalMachine.CreateSubKey(FrameworkKey)!;
            key.SetValue("Release", release, RegistryValueKind.DWord);
            // Mono writes its registry files lazily; the program reads them from disk.
            key.Flush();
        }

        /// <summary>The connector stand-in keeps running until stopped; it logs its pid.</summary>
        private static void StopConnectors(string installFolder)
        {
            var log = Path.Combine(installFolder, "connector-args.log");
            foreach (var line in File.Exists(log) ? File.ReadAllLines(log) : new string[0])
            {
                // Each line is space-separated and holds one "pid=" field. For example, "pid=1234"
                // gives 1234 after Substring(4) drops the prefix.
                var pid = int.Parse(line.Split(' ').First(x => x.StartsWith("pid=")).Substring(4));
                // GetProcessById throws ArgumentException when the process has already exited, and
                // that case is ignored.
                try { Process.GetProcessById(pid).Kill(); } catch (ArgumentException) { }
            }
        }
    }
}
