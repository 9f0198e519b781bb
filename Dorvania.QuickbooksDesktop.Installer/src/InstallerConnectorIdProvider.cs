/*
 * Hands back the fixed connector id given at construction; it does no validation, so Guid.Empty is
 * returned as given.
 */
using System;
using Dorvania.Connector.Utilities;

namespace Dorvania.QuickbooksDesktop.Installer
{
    public class InstallerConnectorIdProvider : IConnectorIdProvider
    {
        private readonly Guid _connectorId;

        public InstallerConnectorIdProvider(Guid connectorId)
        {
            _connectorId = connectorId;
        }

        public Guid GetConnectorId()
        {
            return _connectorId;
        }
    }
}
