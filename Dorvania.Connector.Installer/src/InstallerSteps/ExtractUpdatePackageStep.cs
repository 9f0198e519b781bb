/*
 * Unpacks the downloaded update archive into a per-client temporary folder and moves its files
 * into the install directory, leaving files that match the preservation patterns in place.
 * ExecuteAsync clears and recreates the temp folder, queues its deletion as a cleanup action, and
 * extracts the archive. It then calls CopyFilesToInstallDir, which builds the preserve set and
 * wraps CopyFilesWithLog so the per-file report is logged even when a move fails. The package is
 * expected to already be at the configured UpdatePackagePath under the install directory.
 */
using Dorvania.Connector.Installer.Builder;
using Dorvania.Connector.Installer.Services;
using Dorvania.Connector.Logging;
using Dorvania.Connector.Utilities;
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Dorvania.Connector.Installer.InstallerSteps
{
    /// <summary>
    /// Step that extracts the update package and replaces the files in the *install directory*
    /// using the archive.
    /// </summary>
    public class ExtractUpdatePackageStep : AbstractInstallerStep
    {
        private readonly ILogger<ExtractUpdatePackageStep> _logger;
        private readonly IPathService _pathService;
        private readonly IInstallerConfig _config;
        private readonly IArchiveService _archiveService;

        public ExtractUpdatePackageStep(ILogger<ExtractUpdatePackageStep> logger, IPathService pathService, IInstallerConfig config, IArchiveService archiveService)
        {
            _logger = logger;
            _pathService = pathService;
            _config = config;
            _archiveService = archiveService;
        }

        public override string Description => "Extracting update...";

        public override (string, string) DescribeException(Exception ex) => ("Failed to extract update package", "Please ensure you have sufficient disk space to run this update and try again.");

        public override Task ExecuteAsync(InstallContext context)
        {
            var installDir = context.InstallDirectoryPath;

            ThrowHelpers.ThrowIfArgumentNullOrWhitespace(installDir, nameof(InstallContext.InstallDirectoryPath));
            var clientId = context.ClientId;
            ThrowHelpers.ThrowIfArgumentNull(ref clientId, nameof(InstallContext.ClientId));

            string updateFile = Path.Combine(installDir, _config.UpdatePackagePath);

            // The folder is keyed by client ID, so each run for a given client reuses the same
            // path. Any leftover from an earlier run is deleted first.
            var extractDir = Path.Combine(_pathService.GetTempDirectory(context.ClientId.Value), "update");
            DeleteDirSafe(extractDir);

            Thread.Sleep(500);
            _pathService.CreateDirectory(extractDir);
            // Cleanup is queued before extraction, so the temp folder is on the context's cleanup
            // list even if extraction or copying throws.
            context.AddCleanupAction(() => DeleteDirSafe(extractDir));

            _archiveService.ExtractArchiveToDirectory(updateFile, extractDir);
            _logger.Log(LogLevel.Debug, "Extracted files: " + string.Join("\n\t", _pathService.EnumerateFiles(extractDir)));

            CopyFilesToInstallDir(installDir, extractDir);

            return Task.CompletedTask;
        }

        private void DeleteDirSafe(string extractDir)
        {
            try
            {
                // This deletes recursively. Only a missing directory is ignored; any other failure
                // propagates and fails the step.
                _pathService.DeleteDirectory(extractDir, true);
            }
            catch (DirectoryNotFoundException) { }
        }

        private void CopyFilesToInstallDir(string installDir, string extractDir)
        {
            var results = new StringBuilder(2048).Append("Copying files to install directory:");
            // This holds the full paths of existing install-directory files that match
            // PreserveFilesPatterns. The lookup below compares strings exactly, so a preserved
            // file is recognised only when combining the install directory with the relative path
            // gives the same string EnumerateFiles returned.
            var preserveFiles = new System.Collections.Generic.HashSet<string>(_pathService.EnumerateFiles(installDir, _config.PreserveFilesPatterns));

            try
            {
                CopyFilesWithLog(installDir, extractDir, results, preserveFiles);
            }
            finally
            {
                // This runs in finally, so the partial report, ending with the failing file's
                // error line, is logged before the exception leaves the step.
                _logger.Log(LogLevel.Info, results.ToString());
            }
        }

        private void CopyFilesWithLog(string installDir, string extractDir, StringBuilder results, System.Collections.Generic.HashSet<string> preserveFiles)
        {
            foreach (var file in _pathService.EnumerateFiles(extractDir))
            {
                var relPath = PathHelper.GetRelativePath(extractDir, file);
                // For example, extractDir\bin\app.dll gives a relPath of bin\app.dll and a
                // destination of installDir\bin\app.dll.
                var dest = Path.Combine(installDir, relPath);

                results.Append("\n\t")
                    .Append(relPath);

                if (!preserveFiles.Contains(dest))
                {
                    try
                    {
                        // The move overwrites, so the archive's version replaces the installed
                        // file and the temp copy is gone afterwards.
                        _pathService.Move(file, dest, true);

                        results.Append(" - Success");
                    }
                    catch (IOException e)
                    {
                        _logger.LogWarning($"Failed to copy '{relPath}' to install directory", e);

                        results.AppendFormat(" - Error ({0}: {1})", e.GetType().FullName, e.Message);
                        // An IO failure stops the loop, so files after this one are neither moved
                        // nor listed in the report.
                        throw;
                    }
                }
                else
                {
                    results.Append(" - Skipped (matches preservation patterns)");
                }
            }
        }
    }
}
