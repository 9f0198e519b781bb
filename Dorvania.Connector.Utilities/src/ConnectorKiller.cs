/*
 * Stops the processes running from a connector install folder, which is found either from a path
 * or from a client id through the path service. The main route registers every file directly in
 * the folder with a RestartManagerSession and asks it for a forced shutdown. If that throws a
 * Win32Exception with native code 350, the code instead enumerates all processes and kills those
 * whose main module lies under the folder. Once the folder has been found, exceptions from either
 * route are logged, not thrown.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Dorvania.Connector.Logging;

namespace Dorvania.Connector.Utilities
{
    public class ConnectorKiller : IConnectorKiller
    {
        private readonly ILogger _logger;
        private readonly IPathService _pathService;

        public ConnectorKiller(ILogger<ConnectorKiller> logger, IPathService pathService)
        {
            _logger = logger;
            _pathService = pathService;
        }

        public void WaitForConnectorToExit(Guid clientId)
        {
            var path = _pathService.GetDorvaniaInstallFolder(clientId);
            WaitForConnectorToExit(path);
        }

        public void WaitForConnectorToExit(string path)
        {
            // A missing folder is treated as nothing to stop, so the method logs at debug level
            // and returns without error.
            if(!_pathService.DirectoryExists(path))
            {
                _logger.Log(LogLevel.Debug, $"Can't find anything in path '{path}' to shut down");

                return;
            }

            var directoryInfo = new DirectoryInfo(path);

            // This outer try also covers the fallback, so any exception from either route is
            // logged at error level and does not reach the caller.
            try
            {
                try
                {
                    _logger.Log(LogLevel.Info, $"Shutting down connector at '{directoryInfo}'. The connector will claim the computer is shutting down.");

                    using(var session = new RestartManagerSession())
                    {
                        // GetFiles returns only top-level files, so files in subfolders are not
                        // registered, and an empty folder registers nothing.
                        foreach (var file in directoryInfo.GetFiles())
                        {
                            _logger.Log(LogLevel.Trace, $"Adding '{file.FullName}' to shutdown queue");
                            session.RegisterProcessFile(file);
                        }

                        // Shutdown is called once, after every file is registered, and the using
                        // block disposes the session whether or not it succeeds.
                        session.Shutdown(RestartManagerSession.ShutdownType.ForceShutdown);
                    
                        _logger.Log(LogLevel.Debug, "Successfully shut down connector.");
                    }
                }
                catch(Win32Exception e) when(e.NativeErrorCode == 350)
                {
                    // Only native code 350 gets here. Other Win32 errors fail the filter and fall
                    // through to the outer catch.
                    _logger.Log(LogLevel.Debug, "Failed to shutdown connector using RestartManager API, falling back to process enumeration.");
                    KillConnectorFallback(path);
                }
            }
            catch(Exception e)
            {
                _logger.Log(LogLevel.Error, "Error while attempting to shutdown connector.", e);
            }
        }

        [ExcludeFromCodeCoverage]
        private void KillConnectorFallback(string path)
        {
            // The path is made absolute and given exactly one trailing separator, so the prefix
            // test matches only files inside this folder: for C:\App, C:\App\x.exe matches but
            // C:\AppData\x.exe does not.
            var directoryPath = Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;

            var processes = Process.GetProcesses();

            var currentProcess = Process.GetCurrentProcess();

            foreach (var process in processes)
            {
                // The running process is never killed, even when it runs from the install folder.
                if (process.Id == currentProcess.Id)
                { 
                    continue; //Skip killing this process!
                }

                // The name stays "Unknown" when reading ProcessName throws, so the log entry still
                // has a label.
                var name = "Unknown";
                try
                {
                    name = process.ProcessName;

                    // MainModule can throw for processes whose modules cannot be read. Such a
                    // process is logged at trace level and skipped, and the loop goes on to the
                    // next one. The comparison ignores case.
                    if (Path.GetFullPath(process.MainModule.FileName).StartsWith(directoryPath, StringComparison.InvariantCultureIgnoreCase))
                    {
                        TryKillProcess(process);
                    }
                }
                catch (Exception e)
                {
                    _logger.Log(new LogEntry
                    {
                        LogLevel = LogLevel.Trace,
                        Message = $"Skipping process '{name}' due to exception accessing details.",
                        Exception = ExceptionWrapper.Wrap(e)
                    });
                }
            }
        }

        [ExcludeFromCodeCoverage]
        private void TryKillProcess(Process process)
        {
            // The name is read before Kill so the log lines can use it. A failed kill is logged at
            // debug level and swallowed, so the caller's loop keeps going.
            var name = process.ProcessName;

            try
            {
                _logger.Log(LogLevel.Trace, $"Terminating process '{name}'.");

                process.Kill();

                _logger.Log(LogLevel.Trace, $"Successfully Terminated process '{name}'.");
            }
            catch (Exception e)
            {
                _logger.Log(new LogEntry
                {
                    LogLevel = LogLevel.Debug,
                    Message = $"Failed to terminate process '{name}'.",
                    Exception = ExceptionWrapper.Wrap(e)
                });
            }
        }
    }
}
