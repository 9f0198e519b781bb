/*
 * Host builder extensions that register everything a connector installer or updater needs. Both
 * entry points add the same common services, an IInstallerPlatformInfo implementation and a
 * singleton IInstallerConfig built by a factory. The updater also adds a hosted service. The
 * factory starts from the Install or Update step sequence. It then applies every
 * ConfigureInstallerCommand registered through ConfigureInstaller, in registration order, and
 * finally the optional configure argument. Because the commands are read from the provider when
 * the config is first resolved, ConfigureInstaller may be called before or after
 * UseCommonInstaller or UseCommonUpdater.
 */
using System;
using Dorvania.Connector.Hosting;
using Dorvania.Connector.Installer.Hosting;
using Dorvania.Connector.Installer.Services;
using Dorvania.Connector.Settings;
using Dorvania.Connector.Utilities;
using Dorvania.Connector.Utilities.ProgressReporting;
using Dorvania.Connector.Utilities.Registry;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Dorvania.Connector.Logging;
using Microsoft.Extensions.Http;

namespace Dorvania.Connector.Installer.Builder
{
    public static class HostBuilderExtensions
    {
        /// <summary>
        /// Each call adds one more ConfigureInstallerCommand, and none replaces another, so
        /// repeated calls all take effect in the order they were made.
        /// </summary>
        public static IHostBuilder ConfigureInstaller(
            this IHostBuilder hostBuilder,
            Func<IInstallerConfigBuilder, IInstallerConfigBuilder> configure)
        {
            return hostBuilder.ConfigureServices(svcs =>
                svcs.AddSingleton(new ConfigureInstallerCommand(configure)));
        }

        public static IHostBuilder UseCommonInstaller<TInfo>(
            this IHostBuilder hostBuilder,
            ConnectorTypeInfo connectorType,
            Func<IInstallerConfigBuilder, IInstallerConfigBuilder>? configure = null)
            where TInfo : class, IInstallerPlatformInfo
        {
            // The config factory runs lazily on first resolution of IInstallerConfig and needs
            // IInstallerPlatformInfo to be resolvable at that point. The resulting singleton is
            // shared by every step.
            return hostBuilder.ConfigureServices(svcs => AddCommonServices(svcs, connectorType)
                .AddSingleton<IInstallerPlatformInfo, TInfo>()
                .AddSingleton(
                    svcPvdr => ConfigureBuilder(svcPvdr, InstallerConfigBuilder.Install(connectorType, svcPvdr.GetRequiredService<IInstallerPlatformInfo>()), configure).Build()));
        }

        public static IHostBuilder UseCommonUpdater<TInfo>(
            this IHostBuilder hostBuilder,
            ConnectorTypeInfo connectorType,
            Func<IInstallerConfigBuilder, IInstallerConfigBuilder>? configure = null)
            where TInfo : class, IInstallerPlatformInfo
        {
            // Same as the installer path, but it starts from the Update step sequence and adds
            // UpdateRunnerService as a hosted service.
            return hostBuilder.ConfigureServices(svcs => AddCommonServices(svcs, connectorType)
                .AddSingleton<IInstallerPlatformInfo, TInfo>()
                .AddSingleton(
                    svcPvdr => ConfigureBuilder(svcPvdr, InstallerConfigBuilder.Update(connectorType, svcPvdr.GetRequiredService<IInstallerPlatformInfo>()), configure).Build())
                .AddHostedService<UpdateRunnerService>());
        }

        private static IServiceCollection AddCommonServices(IServiceCollection svcs, ConnectorTypeInfo connectorType)
        {
            // The TryAdd registrations keep any implementation the host registered earlier. The
            // plain Add registrations do not check for existing ones. ILogger and the open generic
            // ILogger<> are mapped to InstallerLogger, so injected loggers share the singleton
            // LoggerControl.
            return svcs.AddConnectorLogging()
                .TryAddSingleton(connectorType)
                .TryAddSingleton<IProcessManager, ProcessManager>()
                .TryAddSingleton<IPathService, PathService>()
                .TryAddSingleton<IConnectorKiller, ConnectorKiller>()
                .TryAddSingleton<ILoggingConfiguration, NLogLoggingConfiguration>()
                .AddSingleton<IArchiveService, ArchiveService>()
                .AddSingleton<IProgressTrackerFactory, ProgressTrackerFactory>()
                .AddSingleton<IRegistryManager, RegistryManager>()
                .AddSingleton<IRegistryKeyManager, RegistryKeyManager>()
                .AddTransient<IProgressTracker, ProgressTracker>()
                .AddSingleton<IInstallSequence, InstallSequence>()
                .AddSingleton<IInstallDirectoryQueryFactory, InstallDirectoryQueryFactory>()
                .AddSingleton<LoggerControl>()
                .ReplaceOrAddSingleton<ILogger, InstallerLogger>()
                .ReplaceOrAddSingleton(typeof(ILogger<>), typeof(InstallerLogger<>))
                .AddHttpClients();
        }

        private static IServiceCollection AddHttpClients(this IServiceCollection services)
        {
            // The long timeout gives large downloads, such as the update package, up to ten
            // minutes per request.
            services.AddHttpClient<IInstallerHttpService, InstallerHttpService>(cl => cl.Timeout = TimeSpan.FromMinutes(10));
            return services;
        }

        private static IInstallerConfigBuilder ConfigureBuilder(IServiceProvider serviceProvider,
            IInstallerConfigBuilder builder, Func<IInstallerConfigBuilder, IInstallerConfigBuilder>? additionalConfig)
        {
            // Each command receives the builder returned by the previous one. With two commands A
            // and B, the result is B(A(builder)), and the caller's additionalConfig is applied
            // last.
            foreach (var command in serviceProvider.GetServices<ConfigureInstallerCommand>())
            {
                builder = command.Execute(builder);
            }

            if (additionalConfig != null)
            {
                builder = additionalConfig.Invoke(builder);
            }
            return builder;
        }
    }
}
