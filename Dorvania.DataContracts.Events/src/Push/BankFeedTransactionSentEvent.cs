/*
 * Derives from PushEvent rather than BankFeedEvent, so it has no transaction or integration id.
 */
using System;

namespace Dorvania.DataContracts.Events.Push
{
    [Serializable]
    public class BankFeedTransactionSentEvent : PushEvent
    {
        public string SendMessage { get; set; }
    }
}
