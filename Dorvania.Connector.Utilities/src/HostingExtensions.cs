/*
 * Registers the connector logging services and the utility singletons, such as the registry
 * managers, path service and ConnectorKiller, and returns the same collection for chaining.
 */
using Dorvania.Connector.Hosting;
using Dorvania.Connector.Utilities.Registry;
using Microsoft.Extensions.DependencyInjection;

namespace Dorvania.Connector.Utilities
{
    public static class HostingExtensions
    {
        public static IServiceCollection AddConnectorUtilities(this IServiceCollection serviceCollection)
        {
            // AddSingleton appends rather than replaces, so calling this twice registers each
            // service twice, and resolving a single instance uses the last registration.
            return serviceCollection
                .AddConnectorLogging()
                .AddSingleton<IRegistryKeyManager, RegistryKeyManager>()
                .AddSingleton<IRegistryManager, RegistryManager>()
                .AddSingleton<IPathService, PathService>()
                .AddSingleton<IProcessManager, ProcessManager>()
                .AddSingleton<IConnectorKiller, ConnectorKiller>()
                .AddSingleton<IEnvironmentProxy, EnvironmentProxy>()
                .AddSingleton<IConnectorIdProvider, ConnectorIdProvider>();
        }
    }
}
