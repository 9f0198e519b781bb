/*
 * Manages startup entries in the registry for each client and reads arbitrary values, passing
 * every registry access to an injected key manager. All startup entries sit under one fixed Run
 * subkey path. Each value name is built from the connector type key and the client Guid, and its
 * data is the connector path. Deleting and setting catch and log failures of the registry change
 * rather than throwing.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Dorvania.Connector.Logging;
using Dorvania.Connector.Settings;
using Dorvania.Infrastructure.Extensions;

#nullable enable
namespace Dorvania.Connector.Utilities.Registry
{
    public class RegistryManager : IRegistryManager
    {
        private readonly ConnectorTypeInfo _connectorTypeInfo;
        private readonly ILogger _logger;
        private readonly IRegistryKeyManager _registryKeyManager;

        public RegistryManager(
            ILogger logger,
            ConnectorTypeInfo connectorTypeInfo,
            IRegistryKeyManager registryKeyManager)
        {
            _logger = logger;
            _connectorTypeInfo = connectorTypeInfo;
            _registryKeyManager = registryKeyManager;
        }

        /// <summary>
        /// A relative subkey path, passed unchanged to the key manager on every call.
        /// </summary>
        public string StartupKey => @"Software\Microsoft\Windows\CurrentVersion\Run";

        /// <summary>
        /// Reads first, so a missing value is logged and skipped rather than deleted; any exception
        /// from the read or the delete is logged as an error and not rethrown.
        /// </summary>
        public void DeleteStartupValue(Guid clientId)
        {
#pragma warning disable CA1508 // Avoid dead conditional code
            var startupValueName = StartupValueName(clientId);
#pragma warning restore CA1508 // Avoid dead conditional code
            try
            {
                _logger.Log(LogLevel.Trace, $"Looking for startup registry key '{StartupKey}\\{startupValueName}'");
                if (_registryKeyManager.GetValue(StartupKey, startupValueName) != null)
                {
                    _logger.Log(LogLevel.Trace, $"Deleting startup registry key '{StartupKey}\\{startupValueName}'");
                    _registryKeyManager.DeleteValue(StartupKey, startupValueName);
                }
                else
                {
                    _logger.Log(LogLevel.Trace, $"Startup registry key not found '{StartupKey}\\{startupValueName}'");
                }
            }
            catch (Exception e)
            {
                _logger.LogError($"Error removing startup registry key '{StartupKey}\\{startupValueName}'", e);
            }
        }

        /// <summary>
        ///     Get registry value from fully qualified {RegistryType}\{SubKey}\{ValueName}
        /// </summary>
        public object? GetValue(string key, string valueName) => _registryKeyManager.GetValue(key, valueName);

        public string GetStartupValue(Guid clientId)
        {
           // A missing value, or one stored as a type other than string, becomes an empty string,
           // so the result is never null.
           var value = GetValue(StartupKey, StartupValueName(clientId)) as string;
           return value ?? "";
        }

        public void SetStartupValue(Guid clientId, string connectorPath)
        {
            var startupValueName = StartupValueName(clientId);
            // The current value is read only for logging, and this read comes before the try, so
            // only the write is guarded.
            var current = GetValue(StartupKey, startupValueName);
            _logger.Log(LogLevel.Trace,
                $@"Startup registry key {StartupKey}\{startupValueName} has value {current}");
            try
            {
                _logger.Log(LogLevel.Trace, $@"Setting startup registry key {StartupKey}\{startupValueName}");
                _logger.Log(LogLevel.Trace, $"Connector exe path: {connectorPath}");
                _registryKeyManager.SetValue(StartupKey, startupValueName, connectorPath);
            }
            catch (Exception e)
            {
                _logger.LogError("Failed to set startup key", e);
            }
        }

        /// <summary>
        /// Returns true only when the extension's null-or-empty check finds text in the startup
        /// value; otherwise the out value is the empty string from GetStartupValue.
        /// </summary>
        public bool TryGetConnectorLocationFromRegistry(Guid clientId, [NotNullWhen(true)] out string connectorLocation)
        {
            connectorLocation = GetStartupValue(clientId);
            return !connectorLocation.IsNullOrEmpty();
        }

        /// <summary>
        /// Joins "Dorvania", the connector type key, an underscore and the client Guid in its
        /// default hyphenated form, so each connector type and client pair gets its own entry.
        /// </summary>
        private string StartupValueName(Guid clientId)
        {
            return $"Dorvania{_connectorTypeInfo.Key}_{clientId}";
        }
    }
}
