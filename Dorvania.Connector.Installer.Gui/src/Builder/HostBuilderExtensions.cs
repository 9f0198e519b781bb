/*
 * Extension methods that add the GUI on top of the common installer host setup. The short overload
 * passes an identity configuration function. The full overload calls UseCommonInstaller, then
 * registers the license view model, the dialog service and GuiDispatcher. GuiDispatcher opens the
 * UI when the host starts.
 */
using System;
using Dorvania.Connector.Installer.Gui;
using Dorvania.Connector.Settings;
using Dorvania.Connector.Utilities;
using Dorvania.Connector.Utilities.Wpf;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;

namespace Dorvania.Connector.Installer.Builder
{
    public static class HostBuilderExtensions
    {
        /// <summary>
        /// The identity lambda leaves the installer configuration exactly as UseCommonInstaller
        /// builds it.
        /// </summary>
        public static IHostBuilder UseCommonGuiInstaller<TInfo>(this IHostBuilder builder
            , ConnectorTypeInfo connectorType
        )
            where TInfo : class, IInstallerPlatformInfo
            => builder.UseCommonGuiInstaller<TInfo>(connectorType, cfg => cfg);

        /// <summary>
        /// Configures the host to display an installation GUI.
        /// </summary>
        public static IHostBuilder UseCommonGuiInstaller<TInfo>(this IHostBuilder builder
            , ConnectorTypeInfo connectorType
            , Func<IInstallerConfigBuilder, IInstallerConfigBuilder> configuration
        )
            where TInfo : class, IInstallerPlatformInfo
            => builder.UseCommonInstaller<TInfo>(connectorType, configuration).ConfigureServices(svcs =>
                {
                    // A singleton, so every resolution gets the same view model instance.
                    svcs.AddSingleton<LicenseEntryViewModel>();
                    svcs.AddSingleton<IDialogService, DialogService>();
                    svcs.AddHostedService<GuiDispatcher>();
                });
    }
}
