/*
 * Wraps a caller's configuration function so it can be stored in the service container and later
 * applied, along with any others, to an installer config builder.
 */
using System;

namespace Dorvania.Connector.Installer.Builder
{
    internal class ConfigureInstallerCommand
    {
        private readonly Func<IInstallerConfigBuilder, IInstallerConfigBuilder> _callback;

        public ConfigureInstallerCommand(Func<IInstallerConfigBuilder, IInstallerConfigBuilder> callback)
        {
            // A null callback is rejected here rather than later, when the builder is being
            // configured.
            _callback = callback ?? throw new ArgumentNullException(nameof(callback));
        }

        public IInstallerConfigBuilder Execute(IInstallerConfigBuilder builder)
        {
            return _callback.Invoke(builder);
        }
    }
}
