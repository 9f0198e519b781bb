/*
 * Adds to IClientIdProvider a way to offer a client id after construction.
 */
using System;
using Dorvania.QuickbooksDesktop.Core;

namespace Dorvania.QuickbooksDesktop.Installer
{
    public interface IInstallerClientIdProvider : IClientIdProvider
    {
        void TrySetClientId(Guid clientId);
    }
}
