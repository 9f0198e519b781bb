/*
 * Bank feed event for mapping with no fields, extended by the mapped subclass.
 */
using System;

namespace Dorvania.DataContracts.Events.Push
{
    [Serializable]
    public class BankFeedTransactionMappedEvent : BankFeedEvent
    {
    }
}
