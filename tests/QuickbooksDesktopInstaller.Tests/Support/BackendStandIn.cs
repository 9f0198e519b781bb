/*
 * Launches a Python backend script as a child process for one client. It serves a package folder
 * plus an icon and a logo written under the given root, and exposes its address and the request
 * lines it reports. The first line the script writes to standard output becomes BaseUri, each line
 * it writes to standard error is queued in Requests, and Dispose kills the process.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;

namespace QuickbooksDesktopInstaller.Tests.Support
{
    /// <summary>
    /// Starts the backend stand-in (stubs/Backend/backend.py) on 127.0.0.1 for one client, with the
    /// package built from <see cref="PackageFolder"/>; keeps the requests it reports.
    /// </summary>
    public sealed class BackendStandIn : IDisposable
    {
        public const string Secret = "s3cret";

        private readonly Process _process;

        public BackendStandIn(string root, Guid clientId)
        {
            PackageFolder = Directory.CreateDirectory(Path.Combine(root, "package")).FullName;
            RecordFile = Path.Combine(root, "backend-record.log");
            File.WriteAllText(Path.Combine(root, "icon.ico"), "ICON");
            File.WriteAllText(Path.Combine(root, "logo.png"), "LOGO");
            var script = Path.Combine(ProgramRun.Repository, "stubs", "Backend", "backend.py");
            // Port 0 leaves the choice of port to the script, which is why the address is read
            // back from standard output rather than built here.
            var start = new ProcessStartInfo("python3",
                $"\"{script}\" --port 0 --secret {Secret} --client-id {clientId} --client-name Acme --icon \"{root}/icon.ico\" --logo \"{root}/logo.png\" --package-dir \"{PackageFolder}\" --record \"{RecordFile}\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            _process = Process.Start(start)!;
            // The handler is attached before BeginErrorReadLine so that no early line is lost; a
            // null Data marks the end of the error stream and is skipped.
            _process.ErrorDataReceived += (_, e) => { if (e.Data != null) Requests.Enqueue(e.Data); };
            _process.BeginErrorReadLine();
            // ReadLine blocks until the script prints its address, so the constructor returns only
            // after the server has reported where it listens.
            BaseUri = new Uri(_process.StandardOutput.ReadLine()!);
        }

        public Uri BaseUri { get; }

        public string PackageFolder { get; }

        public string RecordFile { get; }

        /// <summary>Lines such as "backend: GET /clients/{id} -> 200".</summary>
        public ConcurrentQueue<string> Requests { get; } = new ConcurrentQueue<string>();

        public void Dispose()
        {
            _process.Kill();
            _process.Dispose();
        }
    }
}
