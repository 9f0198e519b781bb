/*
 * Abstract push event that ties a bank feed message to one transaction and integration.
 */
using System;

namespace Dorvania.DataContracts.Events.Push
{
    [Serializable]
    public abstract class BankFeedEvent : PushEvent
    {
        public Guid TransactionId { get; set; }

        public Guid IntegrationId { get; set; }
    }
}
