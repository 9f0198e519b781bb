/*
 * Interface for waiting until a connector exits, either by a client Guid (marked obsolete) or by a
 * file path filter string.
 */
using System;

#nullable enable
namespace Dorvania.Connector.Utilities
{
    public interface IConnectorKiller
    {
        [Obsolete("Please use WaitForConnectorToExit(string filePathFilter) instead")]
        public void WaitForConnectorToExit(Guid clientId);
        public void WaitForConnectorToExit(string filePathFilter);
    }
}
