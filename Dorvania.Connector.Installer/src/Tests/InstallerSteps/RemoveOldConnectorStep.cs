/*
 * After settings migration, deletes the listed old files from the previous install directory and
 * prunes the directories left empty. The old directory comes from a context value set by
 * MigrateExistingSettingsStep. Files that cannot be deleted now are stored under
 * DelayedDeletePathsKey for DelayedDeleteOldFilesStep to remove later. Each failure is logged at
 * debug level rather than thrown, so the step never fails the install.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Dorvania.Connector.Installer;
using Dorvania.Connector.Installer.Builder;
using Dorvania.Connector.Installer.InstallerSteps;
using Dorvania.Connector.Logging;
using Dorvania.Connector.Utilities;
using Dorvania.Infrastructure.Extensions;

namespace Dorvania.Connector.Installer.Tests.InstallerSteps
{
    public class RemoveOldConnectorStep : AbstractInstallerStep
    {
        /// <summary>
        /// Shared with DelayedDeleteOldFilesStep; it is set only when at least one deletion failed.
        /// </summary>
        public static readonly InstallContextKey<List<string>> DelayedDeletePathsKey = new InstallContextKey<List<string>>("DelayedDeletePathsKey");

        private readonly ILogger<RemoveOldConnectorStep> _logger;
        private readonly IPathService _pathService;
        private readonly IInstallerConfig _config;

        public RemoveOldConnectorStep(
            ILogger<RemoveOldConnectorStep> logger,
            IPathService pathService,
            IInstallerConfig config)
        {
            _logger = logger;
            _pathService = pathService;
            _config = config;
        }

        public override string Description => "Updating install location...";

        public override (string Description, string UserMessage) DescribeException(Exception ex)
            => ("Unexpected error occurred", "Please try again and if the problem persists, contact support");

        public override Task ExecuteAsync(InstallContext context)
        {
            try
            {
                // Skipped when no old install directory was recorded or the recorded value is
                // empty.
                if (context.TryGetValue(MigrateExistingSettingsStep.OldInstallDirectoryKey, out string? oldInstallDir) &&
                    oldInstallDir.IsNotNullOrEmpty())
                {
                    ExecuteImpl(context, oldInstallDir);
                }
            }
            catch (Exception ex)
            {
                _logger.Log(new LogEntry
                {
                    LogLevel = LogLevel.Debug,
                    Message = "Failed to delete old connector dir",
                    Exception = ExceptionWrapper.Wrap(ex),
                });
            }

            return Task.CompletedTask;
        }

        private void ExecuteImpl(InstallContext context, string oldInstallDir)
        {
            var delayedDeletes = new List<string>();
            HashSet<string> possiblyEmptyDirs = new HashSet<string>();

            // Both lists serve as glob patterns and are merged without duplicates, so
            // FilesToMigrate entries are deleted from the old directory along with the
            // OldFilesToDeleteOnMigration ones.
            var allFiles = _config.OldFilesToDeleteOnMigration.Concat(_config.FilesToMigrate).ToHashSet();

            // The matches are materialized before any deletion so that removing them does not
            // disturb the enumeration. A match may be a directory, which TryDeleteFile handles.
            string[] files = _pathService.EnumerateFiles(oldInstallDir, globPatterns: allFiles.ToArray()).ToArray();
            foreach (string file in files)
            {
                if (!TryDeleteFile(file))
                {
                    delayedDeletes.Add(file);
                }

                // The parent of every match, whether it was deleted or not, becomes a starting
                // point for pruning empty directories.
                string? dir = Path.GetDirectoryName(file);
                if (dir != null) possiblyEmptyDirs.Add(dir);
            }

            if (delayedDeletes.Any())
            {
                // Stored only when non-empty, so the later step starts no process when everything
                // was deleted.
                context.SetValue(DelayedDeletePathsKey, delayedDeletes);
            }

            DeleteEmptyDirectories(possiblyEmptyDirs);
        }

        private bool TryDeleteFile(string file)
        {
            try
            {
                // A path that is neither a directory nor a file counts as deleted.
                if (_pathService.DirectoryExists(file))
                {
                    _pathService.DeleteDirectory(file, recursive: true);
                }
                else if (_pathService.FileExists(file))
                {
                    _pathService.Delete(file);
                }

                return true;
            }
            catch (Exception ex)
            {
                _logger.Log(LogLevel.Debug, "Failed to delete old connector file: " + file, ex);
                return false;
            }
        }

        /// <summary>
        /// For each start directory, climbs toward the root and deletes each directory that exists
        /// and has no files. It stops at the first directory that is missing or has files; with
        /// old\bin\x empty and old\bin holding a file, only old\bin\x is removed.
        /// </summary>
        private void DeleteEmptyDirectories(IEnumerable<string> possiblyEmptyDirs)
        {
            foreach (string start in possiblyEmptyDirs)
            {
                // A failure for one start directory is logged, and the loop moves on to the next.
                try
                {
                    for (string? dir = start; dir != null; dir = Path.GetDirectoryName(dir))
                    {
                        if (!_pathService.DirectoryExists(dir))
                        {
                            break;
                        }

                        if (_pathService.EnumerateFiles(dir).Any())
                        {
                            break;
                        }

                        _pathService.DeleteDirectory(dir, recursive: false);
                    }
                }
                catch (Exception ex)
                {
                    _logger.Log(new LogEntry
                    {
                        LogLevel = LogLevel.Debug,
                        Message = "Failed to clean up empty directory.",
                        Exception = ExceptionWrapper.Wrap(ex),
                    });
                }
            }
        }
    }
}
