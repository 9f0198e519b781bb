/*
 * Builds the install directory query of the type set in the installer config. If the container has
 * a registered service of that type, it is used; otherwise a new instance is built with its
 * constructor arguments taken from the container.
 */
using System;
using Dorvania.Connector.Installer.Builder;
using Microsoft.Extensions.DependencyInjection;

namespace Dorvania.Connector.Installer
{
    internal class InstallDirectoryQueryFactory : IInstallDirectoryQueryFactory
    {
        private readonly IServiceProvider _services;
        private readonly IInstallerConfig _config;

        public InstallDirectoryQueryFactory(IServiceProvider services, IInstallerConfig config)
        {
            _services = services;
            _config = config;
        }

        public IInstallDirectoryQuery Create() =>
            (IInstallDirectoryQuery) ActivatorUtilities.GetServiceOrCreateInstance(_services,
                _config.InstallDirectoryQueryType);
    }
}
