/*
 * Carries configured files from a previous connector install, found through the registry entry for
 * the client, into the new install directory. ExecuteAsync returns early when no previous location
 * is recorded or when it equals the new directory. Otherwise it waits for the connector in the old
 * location to exit, records the old directory on the context under OldInstallDirectoryKey, and
 * copies across each file that matches FilesToMigrate. Files are copied, not moved, so the old
 * directory keeps its contents.
 */
using Dorvania.Connector.Installer.Builder;
using Dorvania.Connector.Logging;
using Dorvania.Connector.Utilities;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Dorvania.Connector.Installer.InstallerSteps
{
    /// <summary>
    /// Step that copies the files to migrate from the previous installation directory of the app into the new
    /// installation directory. If the connector is running, the step waits for it to exit before migrating.
    /// </summary>
    public class MigrateExistingSettingsStep : AbstractInstallerStep
    {
        /// <summary>
        /// This is the context key under which the previous install directory is published for
        /// later steps. It is set only when a migration actually runs.
        /// </summary>
        public static readonly InstallContextKey<string> OldInstallDirectoryKey =
            new InstallContextKey<string>("OldInstallDirectoryKey");

        private readonly ILogger<MigrateExistingSettingsStep> _logger;
        private readonly IRegistryManager _registry;
        private readonly IPathService _pathService;
        private readonly IConnectorKiller _connectorKiller;
        private readonly IInstallerConfig _config;

        public MigrateExistingSettingsStep(ILogger<MigrateExistingSettingsStep> logger, IRegistryManager registry, IPathService pathService, IConnectorKiller connectorKiller, IInstallerConfig config)
        {
            _logger = logger;
            _registry = registry;
            _pathService = pathService;
            _connectorKiller = connectorKiller;
            _config = config;
        }

        /// <inheritdoc/>
        public override string Description => "Updating install location...";

        /// <inheritdoc/>
        public override (string, string) DescribeException(Exception ex) => ("Unable to update install location", "please ensure you have sufficient free disk space and are not running the connector");

        /// <inheritdoc/>
        public override Task ExecuteAsync(InstallContext context)
        {
            var clientId = context.ClientId;
            ThrowHelpers.ThrowIfArgumentNull(ref clientId, nameof(InstallContext.ClientId));
            var installDirectoryPath = context.InstallDirectoryPath;
            ThrowHelpers.ThrowIfArgumentNull(ref installDirectoryPath, nameof(InstallContext.InstallDirectoryPath));

            var destDir = context.InstallDirectoryPath;
            // The registry holds the old connector's file path, so its parent directory is taken
            // as the old install directory. No registry entry gives null.
            var sourceDir = _registry.TryGetConnectorLocationFromRegistry(context.ClientId.Value, out var oldConnectorPath) ? System.IO.Path.GetDirectoryName(oldConnectorPath) : null;

            // This is a plain string comparison. Paths that differ only in case or by a trailing
            // separator count as different, and a migration runs.
            if (sourceDir == destDir)
            {
                _logger.Log(LogLevel.Debug, "Skipping migration as source and destination file are the same");
                return Task.CompletedTask;
            }
            if (sourceDir == null)
            {
                // No previous install exists, return without needing to perform migration
                return Task.CompletedTask;
            }

            // Waiting here means the old files are read only after the connector running from that
            // directory has exited.
            _connectorKiller.WaitForConnectorToExit(sourceDir);

            _logger.Log(LogLevel.Debug, $"Migrating existing connector from '{sourceDir}' to '{destDir}'.");

            context.SetValue(OldInstallDirectoryKey, sourceDir);

            // Map entries to hashset for performance
            var preservedFiles = _pathService.EnumerateFiles(destDir, _config.PreserveFilesPatterns).ToHashSet();

            // Copy the files to migrate from the previously installed version into the new install directory
            foreach (var file in _pathService.EnumerateFiles(sourceDir, _config.FilesToMigrate))
            {
                var relativePath = PathHelper.GetRelativePath(sourceDir, file);
                var fullDestFile = System.IO.Path.Combine(destDir, relativePath);

                // A destination file is kept only when it already exists and matches
                // PreserveFilesPatterns. Any other match is overwritten with the old install's
                // copy.
                if (_pathService.FileExists(fullDestFile) && preservedFiles.Contains(fullDestFile))
                {
                    _logger.Log(LogLevel.Debug, "Skipping migration of " + file + " as file is preserved and already exists in target directory");
                    continue;
                }

                string? destFileDir = System.IO.Path.GetDirectoryName(fullDestFile);

                // GetDirectoryName returns null when fullDestFile is a root path. That case aborts
                // the whole step rather than skipping the file.
                if (destFileDir is null)
                    throw new InvalidOperationException($"Unable to move item '{relativePath}' as the new path would be null.");

                _pathService.CreateDirectory(destFileDir);
                _pathService.Copy(file, fullDestFile, true);
            }

            return Task.CompletedTask;
        }
    }
}
