using System;
#pragma warning disable 1591 // Disable XML comments warning

namespace Dorvania.Clients.Api.Contract
{
    public class SupportedDataPath
    {
        /// <summary>
        /// The id sent back as DataConnectionInfo.SupportedDataPathId.
        /// </summary>
        public int SupportedDataPathId { get; set; }
        public string SupportedDataPathName { get; set; }

        public Guid SourceGuid { get; set; }
        public string SourceName { get; set; }
        public SourceType SourceType { get; set; }
        public string SourceDisplayName { get; set; }

        public Guid IntegrationGuid { get; set; }
        public string IntegrationName { get; set; }
        /// <summary>
        /// Duplicates the flag on AccountingPlatform for a single connection.
        /// </summary>
        public bool IsOfflineConnector { get; set; }

        /// <summary>
        /// If the Connector has a Service Reference, this links to the service account stored in Vault.
        /// </summary>
        public string ServiceRef { get; set; }

        /// <summary>
        /// Required service account credentials for the Connector.
        /// </summary>
        public bool RequiresCredentials { get; set; }
    public string IntegrationDisplayName { get; set; }
    
    /// <summary>
    /// The <see cref="IntegrationType"/>
    /// </summary>
    public IntegrationType IntegrationType { get; set; }
    }
}
