/*
 * Builds the connector executable path from the install directory and configured file name, then
 * passes it to the registry manager as the startup value for the context's client id, and logs it.
 * Earlier steps must have filled InstallDirectoryPath and ClientId. DescribeException returns the
 * same permission message whatever the exception.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Dorvania.Connector.Installer.Builder;
using Dorvania.Connector.Logging;
using Dorvania.Connector.Utilities;
using static Dorvania.Connector.Utilities.ThrowHelpers;

namespace Dorvania.Connector.Installer.InstallerSteps
{
    /// <summary>
    /// Registers the installed connector executable to start with Windows under the current user's
    /// hive.
    /// </summary>
    public class UpdateRegistryStep : AbstractInstallerStep
    {
        private readonly ILogger<UpdateRegistryStep> _logger;
        private readonly IInstallerConfig _options;
        private readonly IRegistryManager _registry;
        
        public UpdateRegistryStep(
            ILogger<UpdateRegistryStep> logger,
            IInstallerConfig options,
            IRegistryManager registry)
        {
            _logger = logger;
            _options = options;
            _registry = registry;
        }

        public override string Description => "Updating registry...";

        public override (string Description, string UserMessage) DescribeException(Exception ex)
        {
            return ("Failed to update registry", "Please confirm that you have the necessary permission to update your " +
                                                 "local registry (HKEY_CURRENT_USER) and try again.");
        }

        public override Task ExecuteAsync(InstallContext context)
        {
            // This check runs before the path is built, so a blank directory stops the step before
            // any registry write.
            ThrowIfArgumentNullOrWhitespace(context.InstallDirectoryPath, nameof(context.InstallDirectoryPath));
            // For example, "C:\Apps\Connector" and "Connector.exe" give
            // "C:\Apps\Connector\Connector.exe".
            var connectorPath = Path.Combine(context.InstallDirectoryPath, _options.ConnectorExeFileName);
            // ClientId must be set by an earlier step; if it is null, the null-forgiving access
            // throws here.
            _registry.SetStartupValue(context.ClientId!.Value, connectorPath);
            // This is logged only after SetStartupValue returns without throwing.
            _logger.Log(LogLevel.Info, $"Set auto-run registry key : {connectorPath}");
            return Task.CompletedTask;
        }
    }
}
