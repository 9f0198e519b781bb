/*
 * Installer step that passes the install directory to the connector killer's
 * WaitForConnectorToExit before later steps run.
 */
using System;
using System.Threading.Tasks;
using Dorvania.Connector.Utilities;

namespace Dorvania.Connector.Installer.InstallerSteps
{
    public class CloseExistingConnectorStep : AbstractInstallerStep
    {
        private readonly IConnectorKiller _killer;

        public CloseExistingConnectorStep(IConnectorKiller killer)
        {
            _killer = killer;
        }

        public override string Description => "Closing existing instances of the connector...";

        public override (string Description, string UserMessage) DescribeException(Exception ex)
            => ("Unable to close existing connectors", "Please ensure you don't have any previous versions of this connector running.");

        public override Task ExecuteAsync(InstallContext context)
        {
            ThrowHelpers.ThrowIfArgumentNullOrWhitespace(context.InstallDirectoryPath, nameof(context.InstallDirectoryPath));
            // This call runs synchronously to completion, and only then is the already completed
            // task returned. A failure here is described by this step's DescribeException.
            _killer.WaitForConnectorToExit(context.InstallDirectoryPath);
            return Task.CompletedTask;
        }
    }
}
