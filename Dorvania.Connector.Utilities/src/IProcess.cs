/*
 * Interface matching part of System.Diagnostics.Process: exit status, handle, id, modules, name,
 * and readers for standard output and error, plus kill, refresh and wait methods. Its inline
 * comments note the members it leaves out, such as standard input, exit events and disposal.
 */
using System;
using System.Diagnostics;
using System.IO;

#nullable enable
namespace Dorvania.Connector.Utilities
{
    public interface IProcess
    {
        int ExitCode { get; }
        IntPtr Handle { get; }
        bool HasExited { get; }
        int Id { get; }
        // No EnableRaisingEvents or Exited
        ProcessModule MainModule { get; }
        ProcessModuleCollection Modules { get; }
        string ProcessName { get; }
        StreamReader StandardError { get; }
        // No StandardInput
        StreamReader StandardOutput { get; }
        
        // No disposal
        
        void Kill();
        void Refresh();
        void WaitForExit();
        bool WaitForExit(int waitTime);
        void WaitForInputIdle();
        bool WaitForInputIdle(int waitTime);
    }
}
