/*
 * Entry point of the QuickBooks Desktop installer, together with its installer configuration. Main
 * parses the command line into InstallerArgs and hands them, with a new HostBuilder, to
 * ConfigureHostBuilder. It then builds and runs the host, disposing it when Run returns.
 * ConfigureInstaller sets the files to keep, migrate and delete and the connector's arguments, and
 * adds the QuickBooks-specific steps to the step sequence. GetClientId recovers a client id from
 * the current path.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.DependencyInjection;
using Dorvania.Connector.Installer.Builder;
using Dorvania.Connector.Installer.InstallerSteps;
using Dorvania.Connector.Logging.ServiceLogging;
using Dorvania.Connector.Settings;
using Dorvania.Connector.Telemetry;
using Dorvania.Connector.Telemetry.Interfaces;
using Dorvania.Connector.Utilities;
using Dorvania.Connector.Utilities.Wpf;
using Dorvania.Connector.Utilities.Wpf.Resources;
using Dorvania.Infrastructure.Configuration;
using Dorvania.Infrastructure.ServiceClient;
using Dorvania.QuickbooksDesktop.Core;
using Dorvania.QuickbooksDesktop.Core.Clients;
using Dorvania.QuickbooksDesktop.Installer.AdditionalSteps;

namespace Dorvania.QuickbooksDesktop.Installer
{
    [ExcludeFromCodeCoverage]
    static partial class Program
    {
        /// <summary>
        /// The entries are glob patterns; connector.dat appears here as well as in the preserved
        /// and migrated lists given alongside this one in ConfigureInstaller.
        /// </summary>
        private static readonly string[] GlobsToDelete = new[]
        {
            "Logs/*",
            "client_icon",
            "client_logo",
            "connector.dat",
            "link_settings.json",
            "QuickbooksDesktopConnector.exe",
            "QuickbooksDesktopConnector.exe.config",
            "QuickbooksDesktopInstaller.exe",
            "ArchivedQuickbooksDesktopInstaller.exe",
            "NewQuickbooksDesktopInstaller.exe",
            "QuickbooksDesktopInstaller.exe.config",
            "QuickbooksDesktopUninstaller.exe",
            "QuickbooksDesktopUninstaller.exe.config",
            "update.zip",
            "QbdSdk.msi",
            "QuickbooksDesktopConnector.exe.nlog",
            "QuickbooksDesktopInstaller.exe.nlog",
            "QuickbooksDesktopUninstaller.exe.nlog",
            "*.dmp",
            "*.log",
            "*.dll"
        };

        static void Main(string[] args)
        {
            var installerArgs = InstallerArgs.Parse(args);

            var builder = ConfigureHostBuilder(installerArgs, new HostBuilder());

            using var host = builder.Build();
            host.Run();
        }

        private static IInstallerConfigBuilder ConfigureInstaller(IInstallerConfigBuilder builder)
        {
            // The step inserts chain together. The .NET check goes right after the package is
            // extracted and the SDK install right after that check, so a failed framework check
            // ends the install before msiexec can run. The old registry key is migrated just
            // before existing settings are.
            return builder
                .AddPreservedFiles("settings.json", "connector.dat")
                .AddFilesToMigrate("settings.json", "connector.dat", "Logs/*.log")
                .AddFilesToDeleteAfterMigration(GlobsToDelete)
                .WithInstallConnectorArguments(c => $"/s /i {c.CompanyId}")
                .WithUpdateConnectorArguments(c => $"/u")
                .WithConnectorFileName("QuickbooksDesktopConnector.exe")
                .WithPlatformBranding(
                    WpfUtilities.GetPackUri("Resources/qb_logo_dark.png"),
                    DorvaniaBranding.DorvaniaLogoAbstractOnWhite_ico)
                .InsertStepAfter<ExtractUpdatePackageStep, ValidateDotNetFrameworkMinimumVersionStep>()
                .InsertStepAfter<ValidateDotNetFrameworkMinimumVersionStep, InstallQbdSdkStep>()
                .InsertStepBefore<MigrateExistingSettingsStep, MigrateOldRegKeyStep>();
        }

        private static Guid GetClientId()
        {
            var pathService = new PathService(Lookup.QuickbooksDesktop);
            var path = pathService.CurrentPath();

            // Walks from the current path up towards the root, testing each path segment as a
            // GUID. For example, C:\X\QBD-<guid>\bin fails on bin, then QBD-<guid> has its first
            // four characters removed and parses.
            do
            {
                var fileName = Path.GetFileName(path);
                if (fileName.Contains("QBD-"))
                {
                    fileName = fileName.Substring(4);
                }

                if (Guid.TryParse(fileName, out var clientId))
                {
                    // Success. We found a GUID in one of the file paths
                    return clientId;
                }

                // GetDirectoryName returns null once the root is reached, which ends the loop and
                // leads to the exception.
                path = Path.GetDirectoryName(path);
            } while (path != null);

            throw new InvalidOperationException("Unable to determine client Id");
        }
    }
}
