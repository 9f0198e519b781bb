/*
 * Registers the connector's core services in a Microsoft dependency injection collection, mapping
 * each interface to its implementation as a singleton or a transient. The method returns the same
 * collection, so a host can chain more registrations after it. Nothing is built here: instances
 * are created when first resolved. A constructor dependency, such as IPathService for
 * CompanySettingsProvider, therefore only needs to be registered before resolution, not earlier in
 * this chain.
 */
using Dorvania.Connector.Logging;
using Dorvania.Connector.Logging.FileLogging;
using Dorvania.Connector.Settings;
using Dorvania.Connector.Telemetry;
using Dorvania.Connector.Telemetry.Interfaces;
using Dorvania.Connector.Utilities;
using Dorvania.Connector.Utilities.Registry;
using Dorvania.Infrastructure.Configuration;
using Dorvania.Infrastructure.Date;
using Dorvania.Infrastructure.ServiceClient;
using Dorvania.QuickbooksDesktop.Core.Clients;
using Dorvania.QuickbooksDesktop.Core.Services;
using Microsoft.Extensions.DependencyInjection;
using NLog;
using ILogger = Dorvania.Connector.Logging.ILogger;
#nullable enable

namespace Dorvania.QuickbooksDesktop.Core
{
    public static class QuickbooksDesktopCoreHostingExtensions
    {
        /// <summary>
        /// Singletons share state across the process; the transient ones get a new instance on
        /// every resolve.
        /// </summary>
        public static IServiceCollection AddQuickbooksDesktopCoreServices(this IServiceCollection services)
        {
            // The ILocalLogger factory wraps the NLog logger named "FileLogger" in a new
            // NLogLocalLogger on each resolve. ILogger<> is an open generic, so any ILogger<T>
            // resolves to ConnectorLogger<T>. ConnectorTypeInfo.QuickbooksDesktop is registered as
            // a ready instance. The telemetry sink is transient, so each resolve fetches a new
            // "QbdApi" client and reads the connector id again.
            return services
                .AddSingleton<IPathService, PathService>()
                .AddSingleton<IConfigurationProvider, ConfigurationProvider>()
                .AddSingleton<IServiceFactory, ServiceFactory>()
                .AddSingleton<IProcessManager, ProcessManager>()
                .AddSingleton<ICompanySettingsProvider, CompanySettingsProvider>()
                .AddSingleton<IConnectorIdProvider, ConnectorIdProvider>()
                .AddTransient<ILocalLogger>(_ => new NLogLocalLogger(LogManager.GetLogger("FileLogger")))
                .AddSingleton<ILogger, ConnectorLogger>()
                .AddSingleton(typeof(ILogger<>), typeof(ConnectorLogger<>))
                .AddSingleton<ILogPathProvider, LogPathProvider>()
                .AddSingleton<IClock, Clock>()
                .AddSingleton<IManifestService, ManifestService>()
                .AddTransient<IQuickbooksApiClient, QuickBooksApiClient>()
                .AddTransient<IRegistryKeyManager, RegistryKeyManager>()
                .AddTransient<IConnectorKiller, ConnectorKiller>()
                .AddSingleton<IRegistryManager, RegistryManager>()
                .AddSingleton(ConnectorTypeInfo.QuickbooksDesktop)
                .AddTransient<ITelemetrySink, QuickbooksDesktopTelemetrySink>()
                .AddSingleton<ITelemetryRecorder, TelemetryRecorder>()
                .AddSingleton<ISecureSettings, SecureSettings>()
                .AddSingleton<ITaskService, TaskService>()
                .AddSingleton<IClientIdProvider, ClientIdProvider>();
        }
    }
}
