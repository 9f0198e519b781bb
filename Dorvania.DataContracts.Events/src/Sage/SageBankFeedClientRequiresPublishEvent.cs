/*
 * Plain Event, not company-scoped, that names a client, an integration, an originator and a batch
 * number for a bank feed publish.
 */
using System;
using Dorvania.Infrastructure.DataAccess.ServiceBus;

namespace Dorvania.DataContracts.Events.Sage
{
    public class SageBankFeedClientRequiresPublishEvent : Event
    {
        public Guid OriginatorId { get; set; }

        public Guid ClientId { get; set; }

        public Guid IntegrationId { get; set; }

        public int BatchNumber { get; set; }
    }
}
