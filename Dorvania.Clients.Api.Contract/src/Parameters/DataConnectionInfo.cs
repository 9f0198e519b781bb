using System;

namespace Dorvania.Clients.Api.Contract.Parameters
{
    /// <summary>
    /// Contains minimal data to create a data connection.
    /// </summary>
    public class DataConnectionInfo
    {
        /// <summary>
        /// Supported Data Path.
        /// </summary>
        public int SupportedDataPathId { get; set; }

        /// <summary>
        /// Integration.
        /// </summary>
        public Guid IntegrationGuid { get; set; }

        /// <summary>
        /// Source.
        /// </summary>
        public Guid SourceGuid { get; set; }
    }
}
