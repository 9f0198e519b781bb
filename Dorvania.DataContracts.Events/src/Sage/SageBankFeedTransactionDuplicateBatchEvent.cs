/*
 * Batched bank feed event that records previous and new batch numbers plus an invocation id for a
 * duplicate batch.
 */
using System;
using Dorvania.DataContracts.Events.Push;

namespace Dorvania.DataContracts.Events.Sage
{
    public class SageBankFeedTransactionDuplicateBatchEvent : BankFeedTransactionBatchedEvent
    {
        public int PreviousBatch { get; set; }

        public int NewBatch { get; set; }

        public Guid InvocationId { get; set; }
    }
}
