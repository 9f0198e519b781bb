/*
 * Wraps a System.Diagnostics.Process behind IProcess, with each property and method reading or
 * calling the same member of the wrapped process; instances come only from Build because the
 * constructor is private.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;

namespace Dorvania.Connector.Utilities
{
    // This class only forward calls to a target,
    // raw facades are not testable and are exempted from test coverage 
    [ExcludeFromCodeCoverage]
    public class ProcessFacade : IProcess
    {
        private readonly Process _process;

        private ProcessFacade(Process process)
        {
            _process = process;
        }

        public int ExitCode => _process.ExitCode;

        public IntPtr Handle => _process.Handle;

        public bool HasExited => _process.HasExited;

        public int Id => _process.Id;

        public ProcessModule MainModule => _process.MainModule;

        public ProcessModuleCollection Modules => _process.Modules;

        public string ProcessName => _process.ProcessName;

        public StreamReader StandardError => _process.StandardError;

        public StreamReader StandardOutput => _process.StandardOutput;

        /// <summary>
        /// A null process maps to null, so Process.Start results that yield no process pass through
        /// unchanged, and the attribute tells nullability analysis the result is non-null whenever
        /// the input is.
        /// </summary>
        [return: NotNullIfNotNull("process")]
        public static IProcess Build(Process process)
        {
            return process != null ? new ProcessFacade(process) : null;
        }

        public void Kill()
        {
            _process.Kill();
        }

        public void Refresh()
        {
            _process.Refresh();
        }

        public void WaitForExit()
        {
            _process.WaitForExit();
        }

        /// <summary>
        /// waitTime is in milliseconds; false means the process was still running when it elapsed.
        /// </summary>
        public bool WaitForExit(int waitTime)
        {
            return _process.WaitForExit(waitTime);
        }

        public void WaitForInputIdle()
        {
            _process.WaitForInputIdle();
        }

        public bool WaitForInputIdle(int waitTime)
        {
            return _process.WaitForInputIdle(waitTime);
        }
    }
}
