/*
 * Moves the installer's in-progress log into a Logs folder under the new install directory, then
 * points logging at that directory. ExecuteAsync appends the old log's lines, one by one, onto the
 * file at the new location, and only after that does UpdateLoggers switch the logging
 * configuration. When the two paths match or no old log exists, the folder is still created but
 * the logging location is left unchanged.
 */
using Dorvania.Connector.Installer.Hosting;
using Dorvania.Connector.Utilities;
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Dorvania.Connector.Installer.InstallerSteps
{
    /// <summary>
    /// Step to move the current logs into the new install directory, and migrate the log in-progress
    /// to go to the correct place.
    /// </summary>
    public class MoveLogDirectoryStep : AbstractInstallerStep
    {
        private readonly IPathService _pathService;
        private readonly ILoggingConfiguration _loggingConfig;

        public MoveLogDirectoryStep(IPathService pathService, ILoggingConfiguration loggingConfig)
        {
            _pathService = pathService;
            _loggingConfig = loggingConfig;
        }

        /// <inheritdoc/>
        public override string Description => "Moving log files...";

        /// <inheritdoc/>
        public override (string, string) DescribeException(Exception ex) => ("Unable to move installer log files.", "Please ensure you have sufficient disk space on drive '" + Path.GetPathRoot(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)) + "'");

        /// <inheritdoc/>
        public override async Task ExecuteAsync(InstallContext context)
        {
            ThrowHelpers.ThrowIfArgumentNullOrWhitespace(context.InstallDirectoryPath, nameof(InstallContext.InstallDirectoryPath));

            // Logs always go under a Logs subfolder of the install directory, and the old log is
            // looked up under the same subfolder of the current path.
            var targetDirectory = Path.Combine(context.InstallDirectoryPath, "Logs");

            // Migrate in-progress log
            var inProgressLogName = $"{default(Guid):D}.log";

            var existingLogFile = Path.Combine(_pathService.CurrentPath(), "Logs", inProgressLogName);
            var newLogPath = Path.Combine(targetDirectory, inProgressLogName);

            // The folder is created before the early return, so the Logs folder exists even when
            // there is nothing to move.
            _pathService.CreateDirectory(targetDirectory);

            if (existingLogFile.Equals(newLogPath) || _pathService.FileExists(existingLogFile) == false) return;

            // Append the in-progress log to the log file in the new location
            using var rdr = new StreamReader(_pathService.OpenRead(existingLogFile));
            using var wtr = new StreamWriter(_pathService.OpenWrite(newLogPath));
            // Seeking to the end appends to any log already at the new path instead of writing
            // over its start.
            wtr.BaseStream.Seek(0, SeekOrigin.End);

            string? line = await rdr.ReadLineAsync();

            while (line != null)
            {
                await wtr.WriteLineAsync(line);
                line = await rdr.ReadLineAsync();
            }

            // The writer is flushed before the logging location changes, so the copied lines reach
            // the file before logging switches to it.
            await wtr.FlushAsync();

            // This is reached only after a full copy. The source log is left where it was.
            UpdateLoggers(context.InstallDirectoryPath);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateLoggers(string path)
        {
            _loggingConfig.UpdateLogLocation(path);
        }
    }
}
