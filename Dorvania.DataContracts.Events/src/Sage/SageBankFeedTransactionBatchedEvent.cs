/*
 * Subclass of the generic batched bank feed event, with no fields of its own.
 */
using Dorvania.DataContracts.Events.Push;

namespace Dorvania.DataContracts.Events.Sage
{
    public class SageBankFeedTransactionBatchedEvent : BankFeedTransactionBatchedEvent
    {
    }
}
