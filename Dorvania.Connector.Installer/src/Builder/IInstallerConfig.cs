using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dorvania.Connector.Installer.Models;
using Dorvania.Connector.Logging;
using Dorvania.Connector.Utilities.ProgressReporting;

namespace Dorvania.Connector.Installer.Builder
{
    /// <summary>
    /// Read-only view of everything the builder collected, plus the lookups the install and update
    /// flows need.
    /// </summary>
    public interface IInstallerConfig
    {
        /// <summary>
        /// e.g. "Dorvania", "Xero", "QuickBooks" or "Sage". This is primarily used to create platform specific paths.
        /// It should NOT contain suffixes such as "Online" or "Desktop" or middleware noise as this value is used
        /// to create a FRIENDLY path such as Dorvania/Sage/ConnectorName. If you want platform/edition-specific paths
        /// then define a InstallDirectoryQuery service that does so or just override the entire query by providing
        /// your own InstallDirectoryQueryType.
        /// </summary>
        string PlatformName { get; }

        /// <summary>
        /// For full, windowed, installers this is the ~937x304 banner image that displays at the top of the installer
        /// This is an asset which will be downloaded and included as part of the installer project on a dev computer
        /// </summary>
        Uri PlatformBrandImageUri { get; }

        /// <summary>
        /// For conversational ClickOnce this is the primary app icon image to use. This image is downloaded as well
        /// to be included in the project.
        /// </summary>
        Uri PlatformIconUri { get; }

        /// <summary>
        /// This is the license file to use to activate the connector for use
        /// </summary>
        string KeyFilePath { get; }

        /// <summary>
        /// The name for the connector EXE (or main file) to look for when post-install actions run
        /// </summary>
        string ConnectorExeFileName { get; }

        /// <summary>
        /// Steps to execute during installation
        /// </summary>
        IInstallerStepCollection InstallSteps { get; }

        /// <summary>
        /// Collection of steps to run running a rollback
        /// Can be up to the same as number of install steps for 1 step rollback per step executed
        /// Can be the name as InstallSteps where the rollback steps to be executed should match
        /// </summary>
        IInstallerStepCollection RollbackSteps { get; }

        /// <summary>
        /// This .ico file is load for the installer to use when the installer runs
        /// </summary>
        string ClientIconFilePath { get; }

        /// <summary>
        /// A medium sized (240x240) .png that is used by the connector Windows tray app for display
        /// </summary>
        string ClientLogoFilePath { get; }

        /// <summary>
        /// Compressed file that contains connector files to install
        /// </summary>
        string UpdatePackagePath { get; }

        /// <summary>
        /// Unique `x-atom-clientid` for this connector installer
        /// </summary>
        Guid? ClientId { get; }

        /// <summary>
        /// List of file name, and file name patterns, that are considered to be configuration files and should
        /// be backed up during update (and then restored upon success)
        /// </summary>
        List<string> PreserveFilesPatterns { get; }

        /// <summary>
        /// Files carried over from an earlier install layout into the new one.
        /// </summary>
        List<string> FilesToMigrate { get; }

        /// <summary>
        /// Files removed from the earlier layout once migration has run.
        /// </summary>
        List<string> OldFilesToDeleteOnMigration { get; }

        /// <summary>
        /// This is the only settable member, so the query type can be changed after the config is
        /// built.
        /// </summary>
        Type InstallDirectoryQueryType { get; set; }

        /// <summary>
        /// Company details drive a fresh install; client details drive an update.
        /// </summary>
        Task<IInstallerCompanyDetails> GetCompanyDetails(Guid companyId);

        Task<IInstallerClientDetails> GetClientDetails(Guid clientId);

        /// <summary>
        /// Command line passed to the connector after install; the update variant is keyed by
        /// client instead of company.
        /// </summary>
        string GetConnectorCommandlineArgs(IInstallerCompanyDetails company);
        string GetConnectorUpdateCommandlineArgs(IInstallerClientDetails client);

        /// <summary>
        /// Location of the package to download, as opposed to UpdatePackagePath, which is a local
        /// file.
        /// </summary>
        Task<Uri> GetUpdatePackageUri();
    }

    /// <summary>
    /// Fluent builder; each method returns the builder so calls can be chained before Build.
    /// </summary>
    public interface IInstallerConfigBuilder
    {
        /// <summary>
        /// The type parameter is constrained to IInstallDirectoryQuery so only a valid query type
        /// can be registered.
        /// </summary>
        IInstallerConfigBuilder WithInstallDirectoryQuery<T>() where T : IInstallDirectoryQuery;
        IInstallerConfigBuilder WithConnectorFileName(string connectorFilename);
        IInstallerConfigBuilder WithInstallConnectorArguments(Func<IInstallerCompanyDetails, string> callback);
        IInstallerConfigBuilder WithUpdateConnectorArguments(Func<IInstallerClientDetails, string> callback);
        /// <summary>
        /// The large logo is the installer banner and the icon is the app icon, matching the two
        /// branding URIs on the config.
        /// </summary>
        IInstallerConfigBuilder WithPlatformBranding(Uri largeLogoUri, Uri appIconUri);
        IInstallerConfigBuilder WithClientId(Guid clientId);
        IInstallerConfigBuilder AddPreservedFiles(params string[] includePatterns);
        IInstallerConfigBuilder AddFilesToMigrate(params string[] filesToMigrate);
        IInstallerConfigBuilder AddFilesToDeleteAfterMigration(params string[] filesToDelete);
        IInstallerConfig Build();
        /// <summary>
        /// Empties the step list, so that custom steps can be added from scratch.
        /// </summary>
        IInstallerConfigBuilder ClearSteps();

        /// <summary>
        /// Steps are identified by type, so positioning is relative to the existing step of type
        /// TExisting.
        /// </summary>
        IInstallerConfigBuilder InsertStepAfter<TExisting, TNew>()
            where TNew : IInstallerStep
            where TExisting : IInstallerStep;

        IInstallerConfigBuilder InsertStepBefore<TExisting, TNew>() where TNew : IInstallerStep where TExisting : IInstallerStep;
        IInstallerConfigBuilder RemoveStep<TExisting>() where TExisting : IInstallerStep;
        /// <summary>
        /// Recovery steps are a separate list from install steps and are changed with their own
        /// methods.
        /// </summary>
        IInstallerConfigBuilder RemoveRecoveryStep<TExisting>() where TExisting : IInstallerStep;

        IInstallerConfigBuilder ReplaceStep<TExisting, TNew>()
            where TNew : IInstallerStep
            where TExisting : IInstallerStep;

        IInstallerConfigBuilder AddStep<TNew>() where TNew : IInstallerStep;
        IInstallerConfigBuilder AddRecoveryStep<TNew>() where TNew : IInstallerStep;
    }
}
