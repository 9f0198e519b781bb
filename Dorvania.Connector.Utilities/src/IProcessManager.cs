/*
 * Interface for finding processes by exact name or by name prefix, resolving a process's file
 * path, and starting processes with or without waiting for them to exit, all returned as IProcess.
 */
using System.Diagnostics;

#nullable enable
namespace Dorvania.Connector.Utilities
{
    public interface IProcessManager
    {
        IProcess GetCurrentProcess();
        IProcess[] GetProcessesByName(string name);
        IProcess[] GetProcessesByNameStartingWith(string name);
        string GetProcessFilePath(IProcess process);
        IProcess Start(ProcessStartInfo info);
        IProcess Start(string file, string? arguments = null);
        IProcess StartAndWaitForExit(string file);
        IProcess StartAndWaitForExit(ProcessStartInfo info);
    }
}
