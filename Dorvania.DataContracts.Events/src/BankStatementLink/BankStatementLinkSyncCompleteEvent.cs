/*
 * Reports a finished bank statement link sync, with a count of newly added transactions.
 */
using System;

namespace Dorvania.DataContracts.Events.BankStatementLink
{
    [Serializable]
    public class BankStatementLinkSyncCompleteEvent : BankStatementLinkEvent
    {
        public int NumberOfNewTransactions { get; set; }
    }
}
