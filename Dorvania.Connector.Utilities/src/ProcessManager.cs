/*
 * Creates IProcess wrappers for the current process, for running processes found by name or name
 * prefix, and for newly started ones, each through ProcessFacade.Build. The StartAndWaitForExit
 * variants start a process and block the calling thread until it exits.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace Dorvania.Connector.Utilities
{
    // This class only forward calls to a target,
    // raw facades are not testable and are exempted from test coverage 
    [ExcludeFromCodeCoverage]
    public sealed class ProcessManager : IProcessManager
    {
        public IProcess GetCurrentProcess()
        {
            var process = Process.GetCurrentProcess();
            return ProcessFacade.Build(process);
        }

        public IProcess[] GetProcessesByName(string name)
        {
            // The name is given without a file extension such as .exe.
            return Process.GetProcessesByName(name)
                .Select(p => ProcessFacade.Build(p))
                .ToArray();
        }

        public IProcess[] GetProcessesByNameStartingWith(string name)
        {
            // Scans every running process and keeps those whose name begins with name ignoring
            // case, e.g. "conn" matches ConnectorHost.
            return Process.GetProcesses()
                .Where(
                    p =>
                        p.ProcessName.StartsWith(name, StringComparison.OrdinalIgnoreCase)
                )
                .Select(p => ProcessFacade.Build(p))
                .ToArray();
        }

        public string GetProcessFilePath(IProcess process)
        {
            return process.MainModule.FileName;
        }

        public IProcess Start(ProcessStartInfo info)
        {
            var process = Process.Start(info);
            return ProcessFacade.Build(process);
        }

        public IProcess Start(string file, string arguments = default)
        {
            // Shell execute lets file be a document or other target that the system opens with its
            // associated application, not only an executable.
            ProcessStartInfo startInfo = new ProcessStartInfo(file)
            {
                UseShellExecute = true
            };

            // A null argument string leaves the start info's default.
            if (arguments != null)
            {
                startInfo.Arguments = arguments;
            }

            Process newProcess = Process.Start(startInfo);
            return ProcessFacade.Build(newProcess);
        }

        public IProcess StartAndWaitForExit(string file)
        {
            // Start can return null when the file is handed to a running application;
            // there is then no new process to wait for.
            var process = Start(file);
            process?.WaitForExit();
            return process;
        }

        public IProcess StartAndWaitForExit(ProcessStartInfo info)
        {
            var process = Start(info);
            process?.WaitForExit();
            return process;
        }
    }
}
