/*
 * Mapped bank feed event that adds an originator id and a count of transactions.
 */
using System;
using Dorvania.DataContracts.Events.Push;

namespace Dorvania.DataContracts.Events.Sage
{
    public class SageBankFeedTransactionMappedEvent : BankFeedTransactionMappedEvent
    {
        public Guid OriginatorId { get; set; }

        public int TransactionCount { get; set; }
    }
}
