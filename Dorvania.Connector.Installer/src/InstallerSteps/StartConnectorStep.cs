/*
 * Installer step that launches the connector executable from the install directory and treats it
 * as started only if it is still running two seconds later.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using Dorvania.Connector.Installer.Builder;
using Dorvania.Connector.Installer.Models;
using Dorvania.Connector.Logging;
using Dorvania.Connector.Utilities;
using static Dorvania.Connector.Utilities.ThrowHelpers;

namespace Dorvania.Connector.Installer.InstallerSteps
{
    public class StartConnectorStep : AbstractInstallerStep
    {
        private readonly ILogger<StartConnectorStep> _logger;
        private readonly IInstallerConfig _config;
        private readonly IProcessManager _processService;
        private readonly IPathService _pathService;

        public StartConnectorStep(
            ILogger<StartConnectorStep> logger,
            IInstallerConfig config,
            IProcessManager processService,
            IPathService pathService)
        {
            _processService = processService;
            _pathService = pathService;
            _logger = logger;
            _config = config;
        }

        public override string Description => "Starting connector...";

        public override (string Description, string UserMessage) DescribeException(Exception ex)
        {
            // The same text is returned whatever the exception.
            return ("Unable to start connector", "Please try again and if the problem persists, contact support");
        }

        public override Task ExecuteAsync(InstallContext context)
        {
            // The install directory must be set by an earlier step before the path can be built.
            ThrowIfArgumentNullOrWhitespace(context.InstallDirectoryPath, nameof(context.InstallDirectoryPath));
            var connectorPath = Path.Combine(context.InstallDirectoryPath, _config.ConnectorExeFileName);
            // Update runs pass client details and install runs pass company details. Either may
            // yield an empty argument string when no delegate is configured.
            var arguments = context.IsUpdating
                ? _config.GetConnectorUpdateCommandlineArgs(context.Client)
                : _config.GetConnectorCommandlineArgs(context.Company);

            try
            {
                _logger.Log(LogLevel.Trace, $"Starting process '{connectorPath}' with arguments '{arguments}'");
                
                var process = _processService.Start(connectorPath, arguments);
                // WaitForExit returns true when the process has already exited. An exit within
                // 2000 ms is reported as a failure, while a process still running after that is
                // left running and the step succeeds.
                if (process.WaitForExit(2_000))
                {
                    throw new InvalidOperationException("Connector started but exited within 2 seconds");
                }

            }
            catch (Win32Exception win32Exception) when (win32Exception.NativeErrorCode == 2)
            {
                string fileList;
                // Listing failures are turned into text so the diagnostic log entry and the
                // FileNotFoundException are still produced.
                try
                {
                    fileList = string.Join(";", _pathService.EnumerateFiles(context.InstallDirectoryPath, include: null, exclude: null));
                }
                catch (Exception e)
                {
                    fileList = $"Error reading installed files ({e.GetType()}): {e.Message}";
                }
                _logger.LogError($"Could not find connector file. Files in install directory: \n{fileList}", win32Exception);
                throw new FileNotFoundException("Failed to start connector because the file could not be found", connectorPath, win32Exception);
            }

            // The work is synchronous, so a completed task is returned.
            return Task.CompletedTask;
        }
    }
}
