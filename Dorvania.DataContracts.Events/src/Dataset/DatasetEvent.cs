/*
 * Abstract company-scoped base for dataset events, holding dataset, data type, integration, source
 * and connection GUIDs plus a flag that marks a delta sync.
 */
using System;
using Dorvania.Infrastructure.DataAccess.ServiceBus;

namespace Dorvania.DataContracts.Events.Dataset
{
    [Serializable]
    public abstract class DatasetEvent : CompanyEvent
    {
        public Guid DatasetId { get; set; }

        public Guid DataTypeId { get; set; }

        public Guid IntegrationId { get; set; }

        public Guid SourceId { get; set; }

        public Guid DataConnectionId { get; set; }

        public bool IsDeltaSync { get; set; }
    }
}
