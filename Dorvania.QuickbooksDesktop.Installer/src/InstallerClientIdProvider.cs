/*
 * Holds an optional client id and treats Guid.Empty as unset. TrySetClientId fills the id only
 * while it is unset, so an id from the constructor or from the first call wins and later calls are
 * ignored.
 */
using System;
using Dorvania.QuickbooksDesktop.Core;

namespace Dorvania.QuickbooksDesktop.Installer
{
    internal class InstallerClientIdProvider : IInstallerClientIdProvider
    {
        private Guid? _clientId = null;

        public InstallerClientIdProvider(Guid? clientId)
        {
            _clientId = clientId == Guid.Empty ? null : clientId;
        }

        public Guid? GetClientId() => this._clientId;

        public void TrySetClientId(Guid clientId)
        {
            if (_clientId is null)
            {
                _clientId = clientId;
            }
        }
    }
}
