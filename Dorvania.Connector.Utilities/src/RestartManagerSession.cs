/*
 * Wraps one Windows Restart Manager session. The constructor starts it under a fresh random key
 * and keeps its handle, which every later call passes on. Files are registered, then Shutdown
 * stops the processes that hold them, and Dispose ends the session. A nonzero return code from
 * starting, registering or shutting down becomes a Win32Exception carrying that code.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace Dorvania.Connector.Utilities
{
    /// <summary>
    /// A Windows Restart Manager session: registered files' processes are shut down together.
    /// Failures are thrown as <see cref="Win32Exception"/> with the Win32 error code.
    /// </summary>
    public sealed class RestartManagerSession : IDisposable
    {
        public enum ShutdownType
        {
            /// <summary>
            /// Passed as the RmShutdown action flags; the value 0x1 asks Restart Manager to force
            /// the processes to close.
            /// </summary>
            ForceShutdown = 0x1
        }

        private readonly uint _handle;

        public RestartManagerSession()
        {
            Check(RmStartSession(out _handle, 0, Guid.NewGuid().ToString()));
        }

        public void RegisterProcessFile(params FileInfo[] files)
        {
            var names = files.Select(f => f.FullName).ToArray();
            // Only file names are registered: the application and service arguments are given zero
            // counts and no arrays.
            Check(RmRegisterResources(_handle, (uint)names.Length, names, 0, IntPtr.Zero, 0, null));
        }

        public void Shutdown(ShutdownType type)
        {
            Check(RmShutdown(_handle, (uint)type, IntPtr.Zero));
        }

        public void Dispose()
        {
            // The return code is ignored here, unlike the other calls, so ending the session
            // raises no Win32Exception.
            RmEndSession(_handle);
        }

        private static void Check(int result)
        {
            if (result != 0)
            {
                throw new Win32Exception(result);
            }
        }

        [DllImport("rstrtmgr.dll", CharSet = CharSet.Unicode)]
        private static extern int RmStartSession(out uint pSessionHandle, int dwSessionFlags, string strSessionKey);

        [DllImport("rstrtmgr.dll", CharSet = CharSet.Unicode)]
        private static extern int RmRegisterResources(uint pSessionHandle, uint nFiles, string[] rgsFilenames, uint nApplications, IntPtr rgApplications, uint nServices, string[]? rgsServiceNames);

        [DllImport("rstrtmgr.dll")]
        private static extern int RmShutdown(uint pSessionHandle, uint lActionFlags, IntPtr fnStatus);

        [DllImport("rstrtmgr.dll")]
        private static extern int RmEndSession(uint pSessionHandle);
    }
}
