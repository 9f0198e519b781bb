/*
 * Builds the installer's host. Shared services are registered first, then the verb chooses between
 * the common updater and the common GUI installer, both set up through ConfigureInstaller. The
 * client id from the arguments seeds one provider object registered under two interfaces. A
 * connector id from the arguments replaces the default connector id lookup.
 */
using Dorvania.Connector.Installer.Builder;
using Dorvania.Connector.Logging.ServiceLogging;
using Dorvania.Connector.Settings;
using Dorvania.Connector.Utilities;
using Dorvania.QuickbooksDesktop.Core;
using Dorvania.QuickbooksDesktop.Core.Clients;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;

namespace Dorvania.QuickbooksDesktop.Installer
{
    static partial class Program
    {
        /// <summary>
        /// Registers what the steps and services take, then the updater for "update" and the
        /// licence-entry window for "install".
        /// </summary>
        internal static IHostBuilder ConfigureHostBuilder(InstallerArgs args, IHostBuilder builder)
        {
            // Registered before the verb is checked, so the updater and the GUI installer receive
            // the same services.
            builder.ConfigureServices(services =>
            {
                // One provider, so a client id learned from the company details reaches the API
                // client's header.
                var clientIdProvider = new InstallerClientIdProvider(args.ClientId);
                services.AddSingleton<IInstallerClientIdProvider>(clientIdProvider)
                    .AddSingleton<IClientIdProvider>(clientIdProvider)
                    .AddSingleton<IManifestService, ManifestService>()
                    .AddSingleton<IQuickbooksApiClient, QuickBooksApiClient>()
                    .AddSingleton<IServerLogClient, ServerLogClient>(ConnectorClient.Installer)
                    .AddSingleton<IDotNetFrameworkInstalledQuery, DotNetFrameworkInstalledQuery>()
                    .AddSingleton<IQuickbooksSdkInstalledQuery, QuickbooksSdkInstalledQuery>();

                // With a connector id in the arguments, InstallerConnectorIdProvider is registered
                // with that id; without one, ConnectorIdProvider is registered instead.
                if (args.ConnectorId is { } connectorId)
                {
                    services.AddSingleton<IConnectorIdProvider, InstallerConnectorIdProvider>(connectorId);
                }
                else
                {
                    services.AddSingleton<IConnectorIdProvider, ConnectorIdProvider>();
                }
            });

            if (args.Verb == InstallerVerb.Update)
            {
                // The updater takes a client id up front; when the arguments lack one, GetClientId
                // supplies it.
                var clientId = args.ClientId ?? GetClientId();
                return builder.UseCommonUpdater<InstallerPlatformInfo>(ConnectorTypeInfo.QuickbooksDesktop,
                    config => ConfigureInstaller(config).WithClientId(clientId));
            }

            // Every verb other than Update takes the GUI installer path.
            return builder.UseCommonGuiInstaller<InstallerPlatformInfo>(ConnectorTypeInfo.QuickbooksDesktop, ConfigureInstaller);
        }
    }
}
