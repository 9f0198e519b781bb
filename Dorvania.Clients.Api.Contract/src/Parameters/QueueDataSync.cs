using System;

namespace Dorvania.Clients.Api.Contract.Parameters
{
    /// <summary>
    /// Supports requests to re-sync the specified data.
    /// </summary>
    public class QueueDataSync
    {
        /// <summary>
        /// Company Identifier
        /// </summary>
        public Guid CompanyId { get; set; }

        /// <summary>
        /// Data Connection Identifier (specific dimension service connection identifier)
        /// </summary>
        public Guid DataConnectionId { get; set; }

        /// <summary>
        /// The data type for which to request a sync operation.
        /// </summary>
        public string DataType { get; set; }

        /// <summary>
        /// Whether the request came from the system (<see cref="RequestedBy.InitialSync"/>)
        /// or came from the client (<see cref="RequestedBy.Client"/>).
        /// </summary>
        public RequestedBy RequestedBy { get; set; }

        /// <summary>
        /// If True, will force a full sync and not a delta sync.
        /// </summary>
        public bool ForceFullSync { get; set; }
    }
}
