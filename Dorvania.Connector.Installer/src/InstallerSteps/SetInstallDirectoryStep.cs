/*
 * Resolves where the connector should be installed for the context's client, creates that
 * directory, and stores it on the context as InstallDirectoryPath for the steps that follow.
 */
using Dorvania.Connector.Utilities;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Dorvania.Connector.Installer.InstallerSteps
{
    /// <summary>
    /// Step that populates the *install directory* of the connector.
    /// </summary>
    public class SetInstallDirectoryStep : AbstractInstallerStep
    {
        private readonly IInstallDirectoryQueryFactory _installDirectoryQueryFactory;
        private readonly IPathService _pathService;

        public SetInstallDirectoryStep(IInstallDirectoryQueryFactory installDirectoryQueryFactory, IPathService pathService)
        {
            _installDirectoryQueryFactory = installDirectoryQueryFactory;
            _pathService = pathService;
        }

        public override string Description => "Creating install directory...";

        public override (string, string) DescribeException(Exception ex) => ("Unable to create install directory", "Please try again and if the problem persists, contact support");

        /// <inheritdoc/>
        public override async Task ExecuteAsync(InstallContext context)
        {
            var client = context.Client;
            // Client must already be populated, as PopulateClientDetailsStep does, because the
            // query is handed that client.
            ThrowHelpers.ThrowIfArgumentNull(ref client, nameof(InstallContext.ClientId));

            // A new query is created on each run, and it cannot be cancelled because it gets
            // CancellationToken.None.
            var installDir = await _installDirectoryQueryFactory.Create().Execute(context.Client, CancellationToken.None);

            // The path is assigned only after creation succeeds, so a failure leaves
            // InstallDirectoryPath unchanged.
            _pathService.CreateDirectory(installDir);

            context.InstallDirectoryPath = installDir;
        }
    }
}
