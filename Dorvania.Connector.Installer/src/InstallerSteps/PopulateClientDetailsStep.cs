/*
 * Fetches the client's details from the installer config using the context's client ID and stores
 * them on the context. Later steps read Client from there for the branding URLs and the install
 * directory query.
 */
using Dorvania.Connector.Installer.Builder;
using Dorvania.Connector.Utilities;
using System;
using System.Threading.Tasks;

namespace Dorvania.Connector.Installer.InstallerSteps
{
    /// <summary>
    /// Step that queries the details for the client indicated by the client ID of the install context.
    /// </summary>
    public class PopulateClientDetailsStep : AbstractInstallerStep
    {
        private readonly IInstallerConfig _options;

        public PopulateClientDetailsStep(IInstallerConfig options)
        {
            _options = options;
        }

        public override string Description => "Getting product details...";

        public override (string, string) DescribeException(Exception ex) => ("Failed to obtain product details", "Please check that you are connected to the internet and try again.");

        /// <inheritdoc/>
        public override async Task ExecuteAsync(InstallContext context)
        {
            var clientId = context.ClientId;
            ThrowHelpers.ThrowIfArgumentNull(ref clientId, nameof(InstallContext.ClientId));

            // A missing client ID throws before any lookup. The result is stored as returned, with
            // no null check.
            var client = await _options.GetClientDetails(context.ClientId.Value);
            context.SetClient(client);
        }
    }
}
