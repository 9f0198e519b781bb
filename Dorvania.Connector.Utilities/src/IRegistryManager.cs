/*
 * Interface for reading registry values and managing startup entries for each client Guid,
 * including an out-parameter lookup of a connector location.
 */
using System;

#nullable enable
namespace Dorvania.Connector.Utilities
{
    public interface IRegistryManager
    {
        string StartupKey { get; }

        object? GetValue(string key, string valueName);

        string GetStartupValue(Guid clientId);
        
        void SetStartupValue(Guid clientId, string connectorPath);

        void DeleteStartupValue(Guid clientId);
        
        bool TryGetConnectorLocationFromRegistry(
            Guid clientId,
            out string connectorLocation);
    }
}
