/*
 * Computes the default install directory for a connector from the per-user local application data
 * folder, a fixed folder name, the client's id and the connector type key. The path is built
 * synchronously and returned as an already completed task, and the cancellation token is never
 * consulted.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Dorvania.Connector.Installer.Models;
using Dorvania.Connector.Settings;

namespace Dorvania.Connector.Installer
{
    internal class DefaultInstallDirectoryQuery : IInstallDirectoryQuery
    {
        private readonly ConnectorTypeInfo _connectorInfo;

        public DefaultInstallDirectoryQuery(ConnectorTypeInfo connectorInfo)
        {
            _connectorInfo = connectorInfo;
        }

        public Task<string> Execute(IInstallerClientDetails client, CancellationToken cancellationToken)
        {
            // For client id "C" and connector key "K" this yields "<LocalAppData>\dorvania\C\K",
            // so different clients never share an install.
            string dir = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                "dorvania",
                client.Id.ToString(),
                _connectorInfo.Key);

            return Task.FromResult(dir);
        }
    }
}
