/*
 * Moves a connector startup entry stored under an older, client-specific value name to the form
 * written by IRegistryManager.SetStartupValue. It reads the old value from the startup key,
 * rewrites it through SetStartupValue, then deletes the old value; when nothing usable is found it
 * only logs. Any failure is reported with the same registry-permission message.
 */
using System;
using System.Threading.Tasks;
using Dorvania.Connector.Installer;
using Dorvania.Connector.Installer.InstallerSteps;
using Dorvania.Connector.Logging;
using Dorvania.Connector.Utilities;
using Dorvania.Connector.Utilities.Registry;

namespace Dorvania.QuickbooksDesktop.Installer.AdditionalSteps
{
    public class MigrateOldRegKeyStep : AbstractInstallerStep
    {
        private readonly ILogger<MigrateOldRegKeyStep> _logger;
        private readonly IRegistryManager _registry;
        private readonly IRegistryKeyManager _registryKeyManager;
        public static readonly InstallContextKey<string> OldInstallDirectoryKey
            = new InstallContextKey<string>("OldInstallDirectoryKey");

        public MigrateOldRegKeyStep(
            ILogger<MigrateOldRegKeyStep> logger,
            IRegistryManager registry, 
            IRegistryKeyManager registryKeyManager)
        {
            _logger = logger;
            _registry = registry;
            _registryKeyManager = registryKeyManager;
        }

        public override string Description => "Preparing registry for update...";

        public override (string Description, string UserMessage) DescribeException(Exception ex)
        {
            return (
                "Unable to prepare registry for update",
                "Please confirm that you have the necessary permission to update your local registry (HKEY_CURRENT_USER) and try again.");
        }

        public override Task ExecuteAsync(InstallContext context)
        {
            var clientId = context.ClientId;
            // Both context values must be set even when no old entry exists; a null in either
            // throws before the registry is touched.
            ThrowHelpers.ThrowIfArgumentNull(ref clientId, nameof(context.ClientId));
            var installDirectoryPath = context.InstallDirectoryPath;
            ThrowHelpers.ThrowIfArgumentNull(ref installDirectoryPath, nameof(context.InstallDirectoryPath));

            var oldRegKey =
                _registryKeyManager.GetValue(_registry.StartupKey, $"DorvaniaQuickbooks_{clientId}") as string;
            if (oldRegKey != default && oldRegKey != "")
            {
                _logger.Log(LogLevel.Information, "Migrating old key");
                // The new value is written before the old one is deleted, so if writing throws,
                // the old entry is left in place.
                _registry.SetStartupValue(clientId.Value, oldRegKey);
                _registryKeyManager.DeleteValue(_registry.StartupKey, $"DorvaniaQuickbooks_{clientId}");
            }
            else
            {
                _logger.Log(LogLevel.Information, $"Old key not found, skipping key update");
            }

            return Task.CompletedTask;
        }
    }
}
