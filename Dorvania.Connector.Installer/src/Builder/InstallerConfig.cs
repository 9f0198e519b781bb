/*
 * Holds the settings an installer run uses. These are the ordered install and rollback step
 * collections, file names and paths, file patterns for preservation and migration, and optional
 * command-line argument delegates. Company, client and update package lookups are delegated to the
 * injected IInstallerPlatformInfo. Instances are filled in through InstallerConfigBuilder and then
 * shared as one instance.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dorvania.Connector.Installer.Models;
using Dorvania.Connector.Settings;

namespace Dorvania.Connector.Installer.Builder
{
    public class InstallerConfig : IInstallerConfig
    {
        private readonly ConnectorTypeInfo _connectorInfo;
        private readonly IInstallerPlatformInfo _platformInfo;
        /// <summary>
        /// Defaults to DefaultInstallDirectoryQuery unless WithInstallDirectoryQuery overrides it.
        /// </summary>
        public Type InstallDirectoryQueryType { get; set; } = typeof(DefaultInstallDirectoryQuery);
        public InstallerStepCollection InstallSteps { get; } = new InstallerStepCollection();
        public InstallerStepCollection RollbackSteps { get; } = new InstallerStepCollection();

        public string ClientIconFilePath { get; set; } = "client_icon";
        public string ClientLogoFilePath { get; set; } = "client_logo";
        public string UpdatePackagePath { get; set; } = "update.zip";
        public List<string> PreserveFilesPatterns { get; } = new List<string>();
        public List<string> FilesToMigrate { get; } = new List<string>();
        public List<string> OldFilesToDeleteOnMigration { get; } = new List<string>();

        /// <summary>
        /// The executable name is derived from the connector key. For example, key "Abc" gives
        /// "AbcConnector.exe".
        /// </summary>
        public InstallerConfig(ConnectorTypeInfo connectorInfo, IInstallerPlatformInfo platformInfo)
        {
            _connectorInfo = connectorInfo;
            _platformInfo = platformInfo;
            ConnectorExeFileName = _connectorInfo.Key + "Connector.exe";
            // KeyFilePath starts as a copy of the derived name. A later WithConnectorFileName call
            // changes only ConnectorExeFileName and leaves KeyFilePath as it was.
            KeyFilePath = ConnectorExeFileName;
        }

        public Func<IInstallerCompanyDetails, string>? InstallCommandLineArgsDelegate { get; set; }
        public Func<IInstallerClientDetails, string>? UpdateCommandLineArgsDelegate { get; set; }


        public string PlatformName => _connectorInfo.Name;
        public Uri? PlatformBrandImageUri { get; set; }
        public Uri? PlatformIconUri { get; set; }

        public string KeyFilePath { get; set; }
        public string? ConnectorExeFileName { get; set; }

        /// <summary>
        /// The interface members expose the same concrete collections, so changes made through
        /// either view are seen by both.
        /// </summary>
        IInstallerStepCollection IInstallerConfig.InstallSteps => InstallSteps;
        IInstallerStepCollection IInstallerConfig.RollbackSteps => RollbackSteps;

        public Guid? ClientId { get; set; }

        public Task<IInstallerCompanyDetails> GetCompanyDetails(Guid companyId) => _platformInfo.GetCompanyDetails(companyId);

        public Task<IInstallerClientDetails> GetClientDetails(Guid clientId) => _platformInfo.GetClientDetails(clientId);

        /// <summary>
        /// Without a delegate the connector is started with no arguments, because an empty string
        /// is returned.
        /// </summary>
        public string GetConnectorCommandlineArgs(IInstallerCompanyDetails company) => InstallCommandLineArgsDelegate == null
            ? string.Empty
            : InstallCommandLineArgsDelegate.Invoke(company);

        /// <summary>
        /// Like the install variant, this returns an empty string when no update delegate was set.
        /// </summary>
        public string GetConnectorUpdateCommandlineArgs(IInstallerClientDetails client) => UpdateCommandLineArgsDelegate == null
            ? string.Empty
            : UpdateCommandLineArgsDelegate.Invoke(client);

        public Task<Uri> GetUpdatePackageUri() => _platformInfo.GetUpdatePackageUri();
    }
}
