/*
 * Subclass of BankFeedTransactionSentEvent with no fields, inheriting its SendMessage text.
 */
using Dorvania.DataContracts.Events.Push;

namespace Dorvania.DataContracts.Events.Sage
{
    public class SageBankFeedTransactionSentEvent : BankFeedTransactionSentEvent
    {
    }
}
