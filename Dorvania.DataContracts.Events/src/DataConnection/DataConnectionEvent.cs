/*
 * Abstract company-scoped base for data connection events that carries connection, source and
 * integration GUIDs; ToString appends the source and integration ids but not the connection id.
 */
using System;
using Dorvania.Infrastructure.DataAccess.ServiceBus;

namespace Dorvania.DataContracts.Events.DataConnection
{
    [Serializable]
    public abstract class DataConnectionEvent : CompanyEvent
    {
        public Guid DataConnectionId { get; set; }

        public Guid SourceId { get; set; }

        public Guid IntegrationId { get; set; }

        public override string ToString()
            => $"{base.ToString()} - source:{SourceId} - integration:{IntegrationId}";
    }
}
