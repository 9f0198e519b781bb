/*
 * Fluent builder that assembles an InstallerConfig. Install creates the default install step
 * sequence, and Update derives the update sequence from it. Every With* and step method mutates
 * the single config instance immediately and returns the same builder, so calls chain and their
 * order matters. Build hands out that same instance, which means later builder calls still change
 * it.
 */
using System;
using System.Collections.Generic;
using Dorvania.Connector.Installer.InstallerSteps;
using Dorvania.Connector.Installer.Models;
using Dorvania.Connector.Installer.Tests.InstallerSteps;
using Dorvania.Connector.Settings;

namespace Dorvania.Connector.Installer.Builder
{
    public class InstallerConfigBuilder : IInstallerConfigBuilder
    {
        private readonly InstallerConfig _config;

        public static IInstallerConfigBuilder Install(
            ConnectorTypeInfo connectorType,
            IInstallerPlatformInfo platformInfo)
        {
            // The steps run in this order: license and install directory first, then closing and
            // backing up the existing connector, then download and extraction, then registry
            // updates, and finally starting the new connector and cleaning up old files.
            return new InstallerConfigBuilder(connectorType, platformInfo)
                .AddStep<ValidateLicenseStep>()
                .AddStep<SetInstallDirectoryStep>()
                .AddStep<CloseExistingConnectorStep>()
                .AddStep<MigrateExistingSettingsStep>()
                .AddStep<MoveLogDirectoryStep>()
                .AddStep<BackupConnectorStep>()
                .AddStep<DownloadUpdatePackageStep>()
                .AddStep<ExtractUpdatePackageStep>()
                .AddStep<DownloadClientBrandingStep>()
                .AddStep<UpdateRegistryStep>()
                .AddStep<StartConnectorStep>()
                .AddStep<RemoveOldConnectorStep>()
                .AddStep<DelayedDeleteOldFilesStep>();
        }

        public static IInstallerConfigBuilder Update(
            ConnectorTypeInfo connectorType,
            IInstallerPlatformInfo platformInfo)
        {
            // PopulateClientDetailsStep must be inserted before ValidateLicenseStep is removed,
            // because the insert uses that step as its anchor. The result puts
            // PopulateClientDetailsStep first. The two recovery steps run rollback and then
            // restart the connector.
            return Install(connectorType, platformInfo)
                .InsertStepBefore<ValidateLicenseStep, PopulateClientDetailsStep>()
                .RemoveStep<ValidateLicenseStep>()
                .AddRecoveryStep<RollbackUpdateStep>()
                .AddRecoveryStep<StartConnectorStep>();
        }

        public InstallerConfigBuilder(ConnectorTypeInfo platformDetails, IInstallerPlatformInfo platformInfo)
        {
            _config = new InstallerConfig(platformDetails, platformInfo);
        }

        /// <summary>
        /// Only the type is recorded here; the query itself is created elsewhere from
        /// InstallDirectoryQueryType.
        /// </summary>
        public IInstallerConfigBuilder WithInstallDirectoryQuery<T>() where T : IInstallDirectoryQuery
        {
            return With(x => x.InstallDirectoryQueryType = typeof(T));
        }

        public IInstallerConfigBuilder WithConnectorFileName(string connectorFilename)
        {
            return With(x => x.ConnectorExeFileName = connectorFilename);
        }

        public IInstallerConfigBuilder WithInstallConnectorArguments(Func<IInstallerCompanyDetails, string> callback)
        {
            return With(x => x.InstallCommandLineArgsDelegate = callback);
        }

        public IInstallerConfigBuilder WithUpdateConnectorArguments(Func<IInstallerClientDetails, string> callback)
        {
            return With(x => x.UpdateCommandLineArgsDelegate = callback);
        }

        /// <summary>
        /// The client id is stored on the config itself and is separate from any id placed in the
        /// install context.
        /// </summary>
        public IInstallerConfigBuilder WithClientId(Guid clientId) => With(x => x.ClientId = clientId);

        public IInstallerConfigBuilder WithPlatformBranding(Uri largeLogoUri, Uri appIconUri)
        {
            return With(x =>
            {
                x.PlatformBrandImageUri = largeLogoUri;
                x.PlatformIconUri = appIconUri;
            });
        }

        /// <summary>
        /// The pattern lists are appended to, never replaced, so repeated calls accumulate entries.
        /// </summary>
        public IInstallerConfigBuilder AddPreservedFiles(params string[] includePatterns)
        {
            return With(x => x.PreserveFilesPatterns.AddRange(includePatterns));
        }

        public IInstallerConfigBuilder AddFilesToMigrate(params string[] filesToMigrate)
        {
            return With(x => x.FilesToMigrate.AddRange(filesToMigrate));
        }

        public IInstallerConfigBuilder AddFilesToDeleteAfterMigration(params string[] filesToDelete)
        {
            return With(x => x.OldFilesToDeleteOnMigration.AddRange(filesToDelete));
        }

        /// <summary>
        /// No copy is made. The caller gets the builder's own config instance.
        /// </summary>
        public IInstallerConfig Build() => _config;

        /// <summary>
        /// This is the single place where every fluent method applies its change and returns this
        /// builder for chaining.
        /// </summary>
        private IInstallerConfigBuilder With(Action<InstallerConfig> modify)
        {
            modify(_config);
            return this;
        }

        public IInstallerConfigBuilder InsertStepAfter<TExisting, TNew>()
            where TExisting : IInstallerStep
            where TNew : IInstallerStep =>
            With(x => x.InstallSteps.AddAfter<TExisting, TNew>());

        /// <summary>
        /// Position is relative to the existing step type TExisting, so that step must already be
        /// in the collection for the intended order.
        /// </summary>
        public IInstallerConfigBuilder InsertStepBefore<TExisting, TNew>()
            where TExisting : IInstallerStep
            where TNew : IInstallerStep =>
            With(x => x.InstallSteps.AddBefore<TExisting, TNew>());

        public IInstallerConfigBuilder RemoveStep<TExisting>()
            where TExisting : IInstallerStep =>
            With(x => x.InstallSteps.Remove<TExisting>());

        /// <summary>
        /// This acts on the rollback collection, unlike RemoveStep, which acts on the install
        /// collection.
        /// </summary>
        public IInstallerConfigBuilder RemoveRecoveryStep<TExisting>()
            where TExisting : IInstallerStep =>
            With(x => x.RollbackSteps.Remove<TExisting>());

        public IInstallerConfigBuilder ReplaceStep<TExisting, TNew>()
            where TExisting : IInstallerStep
            where TNew : IInstallerStep =>
            With(x => x.InstallSteps.Replace<TExisting, TNew>());

        public IInstallerConfigBuilder AddStep<TNew>()
            where TNew : IInstallerStep =>
            With(x => x.InstallSteps.Add<TNew>());

        /// <summary>
        /// Only install steps are cleared; rollback steps stay.
        /// </summary>
        public IInstallerConfigBuilder ClearSteps() => With(x => x.InstallSteps.Clear());

        public IInstallerConfigBuilder AddRecoveryStep<TNew>()
            where TNew : IInstallerStep =>
            With(x => x.RollbackSteps.Add<TNew>());
    }
}
