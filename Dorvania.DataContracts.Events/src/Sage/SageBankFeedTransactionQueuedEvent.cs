/*
 * Queued bank feed event that adds a transaction count and an originator id.
 */
using System;
using Dorvania.DataContracts.Events.Push;

namespace Dorvania.DataContracts.Events.Sage
{
    public class SageBankFeedTransactionQueuedEvent : BankFeedTransactionQueuedEvent
    {
        public int TransactionCount { get; set; }

        public Guid OriginatorId { get; set; }
    }
}
