/*
 * Copies the existing connector files into a timestamped backup folder inside the install
 * directory and records that folder in context.BackupDir. Nothing is copied when the install
 * directory holds only a Logs entry. A cleanup action removes the backup folder when the context's
 * cleanup runs.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Dorvania.Connector.Installer;
using Dorvania.Connector.Installer.Builder;
using Dorvania.Connector.Logging;
using Dorvania.Connector.Utilities;

namespace Dorvania.Connector.Installer.InstallerSteps
{
    public class BackupConnectorStep : AbstractInstallerStep
    {
        private readonly ILogger<BackupConnectorStep> _logger;
        private readonly IPathService _pathService;
        private readonly IInstallerConfig _options;

        public BackupConnectorStep(ILogger<BackupConnectorStep> logger, IPathService pathService, IInstallerConfig options)
        {
            _logger = logger;
            _pathService = pathService;
            _options = options;
        }

        public override string Description => "Backing up connector...";

        public override (string Description, string UserMessage) DescribeException(Exception ex)
            => ("Failed to backup existing connector", "Please ensure the connector is not running and try again");

        public override Task ExecuteAsync(InstallContext context)
        {
            // Fails if no install directory has been set on the context.
            ThrowHelpers.ThrowIfArgumentNullOrWhitespace(context.InstallDirectoryPath, nameof(context.InstallDirectoryPath));

            string baseDir = context.InstallDirectoryPath;
            // When the copy is skipped, BackupDir stays unset.
            if (IsEffectivelyEmpty(baseDir))
            {
                return Task.CompletedTask; // Nothing to back up
            }
            
            // The folder name is "_backup_" followed by the current UTC time in Unix milliseconds.
            string backupDir = System.IO.Path.Combine(baseDir, "_backup_" + DateTimeOffset.UtcNow.ToUnixTimeMilliseconds());
            context.BackupDir = backupDir;

            _pathService.CreateDirectory(backupDir);
            // Registered as soon as the folder exists, so the final cleanup in InstallSequence
            // deletes it whether the install completed or was rolled back.
            context.AddCleanupAction(() => SafeDelete(backupDir));

            // Resolved to a full path so that it compares equal to the matching enumerated file
            // however UpdatePackagePath is written. The update package itself is left out of the
            // backup.
            string updatePackageFile = System.IO.Path.GetFullPath(System.IO.Path.Combine(baseDir, _options.UpdatePackagePath));
            var files = _pathService.EnumerateFiles(baseDir);
            foreach (string file in files)
            {
                string relative = PathHelper.GetRelativePath(baseDir, file);
                if (!System.IO.Path.GetFullPath(file).Equals(updatePackageFile, StringComparison.InvariantCultureIgnoreCase))
                {
                    var sourceFile = System.IO.Path.Combine(baseDir, relative);
                    _pathService.Copy(sourceFile, System.IO.Path.Combine(backupDir, relative), overwrite: false);
                }
            }

            return Task.CompletedTask;
        }

        private bool IsEffectivelyEmpty(string baseDir)
        {
            // Determine whether the directory has any contents (except the logs directory).
            return !_pathService.GetDirectoryContents(baseDir)
                .Any(x => 
                {
                    // Ignore log directory
                    string logsDir = System.IO.Path.Combine(baseDir, "Logs");
                    // An entry counts only if it differs, ignoring case, from the install
                    // directory combined with "Logs".
                    return !x.Equals(logsDir, System.StringComparison.InvariantCultureIgnoreCase);
                });
        }

        private void SafeDelete(string backupDir)
        {
            try
            {
                _pathService.DeleteDirectory(backupDir, recursive: true);
            }
            catch (Exception ex)
            {
                // Failure is only logged, so an undeletable backup folder does not add to the
                // cleanup AggregateException.
                _logger.LogWarning("Failed to delete backup directory", ex);
            }
        }
    }
}
