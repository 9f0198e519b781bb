/*
 * Restores the install directory from the backup directory recorded on the context by moving each
 * backed-up file back, overwriting what is there.
 */
using Dorvania.Connector.Utilities;
using System;
using System.IO;
using System.Threading.Tasks;

namespace Dorvania.Connector.Installer.InstallerSteps
{
    /// <summary>
    /// Step to restore the previous contents of the installation directory by moving the files
    /// from the backup directory back into the install directory.
    /// </summary>
    public class RollbackUpdateStep : AbstractInstallerStep
    {
        private readonly IPathService _pathService;

        public RollbackUpdateStep(IPathService pathService)
        {
            _pathService = pathService;
        }

        public override string Description => "Rolling back changes...";

        public override (string, string) DescribeException(Exception ex) => ("Failed to rollback changes", "An unexpected error occurred during rollback. Please try again and if the problem persists you may need to contact support.");

        public override Task ExecuteAsync(InstallContext context)
        {
            ThrowHelpers.ThrowIfArgumentNullOrWhitespace(context.InstallDirectoryPath, nameof(InstallContext.InstallDirectoryPath));

            // With no backup directory set, or one that no longer exists, the step does nothing
            // and succeeds.
            if (context.BackupDir != null && _pathService.DirectoryExists(context.BackupDir))
            {
                foreach (var file in _pathService.EnumerateFiles(context.BackupDir))
                {
                    // Only the file name is kept, so each file lands directly in the install
                    // directory root wherever it sat in the backup directory. Overwrite replaces
                    // the updated file.
                    _pathService.Move(file, Path.Combine(context.InstallDirectoryPath, Path.GetFileName(file)), true);
                }
            }

            return Task.CompletedTask;
        }
    }
}
