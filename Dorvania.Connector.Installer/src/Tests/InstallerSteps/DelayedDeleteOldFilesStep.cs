/*
 * Hands the files that RemoveOldConnectorStep could not delete to a hidden cmd.exe process, which
 * waits a few seconds and then deletes them. The process is started but not awaited, so the
 * deletes happen after this step returns, possibly after the installer has finished.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Threading.Tasks;
using Dorvania.Connector.Installer;
using Dorvania.Connector.Installer.InstallerSteps;
using Dorvania.Connector.Logging;
using Dorvania.Connector.Utilities;

namespace Dorvania.Connector.Installer.Tests.InstallerSteps
{
    public class DelayedDeleteOldFilesStep : AbstractInstallerStep
    {
        private const int DelayTime_secs = 5;
        private readonly ILogger<DelayedDeleteOldFilesStep> _logger;
        private readonly IProcessManager _processManager;

        public DelayedDeleteOldFilesStep(ILogger<DelayedDeleteOldFilesStep> logger, IProcessManager processManager)
        {
            _logger = logger;
            _processManager = processManager;
        }

        public override string Description => "Preparing to remove redundant files";

        public override (string Description, string UserMessage) DescribeException(Exception ex)
            => ("An unexpected error occurred trying to delete some files", "Please contact support");

        public override Task ExecuteAsync(InstallContext context)
        {
            try
            {
                // Any failure is logged and swallowed, so this step never fails the install or
                // triggers rollback.
                StartCmdWithRequiredArgs(context);
            }
            catch (Exception e)
            {
                _logger.LogError("Error preparing to delete old files", e);
            }

            return Task.CompletedTask;
        }

        private void StartCmdWithRequiredArgs(InstallContext context)
        {
            // Nothing is started unless RemoveOldConnectorStep stored paths, which it does only
            // when some deletion failed.
            if (context.TryGetValue(RemoveOldConnectorStep.DelayedDeletePathsKey, out List<string>? delayedDeleteFiles))
            {
                var arguments = GetCmdArgs(delayedDeleteFiles);
                _logger.Log(LogLevel.Info, "Executing: " + arguments);
                var psi = new ProcessStartInfo
                {
                    Arguments = arguments,
                    WindowStyle = ProcessWindowStyle.Hidden,
                    CreateNoWindow = true,
                    FileName = "cmd.exe",
                    UseShellExecute = false
                };
                _processManager.Start(psi);
            }
        }

        private static string GetCmdArgs(IEnumerable<string> delayedDeleteFiles)
        {
            // choice with default Y and a timeout acts as a delay of DelayTime_secs seconds before
            // the deletes. For one file the arguments are: /C choice /C Y /N /D Y /T 5 & DEL /F /Q
            // "C:\old\a.dll".
            var sb = new StringBuilder("/C choice /C Y /N /D Y /T ").Append(DelayTime_secs);
            foreach (string item in delayedDeleteFiles)
            {
                // Paths that contain a double quote or a percent sign are skipped, because a quote
                // would end the quoted argument and a percent sign starts cmd variable expansion.
                if (item.Contains("\"") || item.Contains("%"))
                {
                    continue;
                }

                sb.Append($@" & DEL /F /Q ""{item}""");
            }

            return sb.ToString();
        }
    }
}
