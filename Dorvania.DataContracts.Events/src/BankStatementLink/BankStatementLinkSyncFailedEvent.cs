/*
 * Reports a failed bank statement link sync, carrying the error text.
 */
using System;

namespace Dorvania.DataContracts.Events.BankStatementLink
{
    [Serializable]
    public class BankStatementLinkSyncFailedEvent : BankStatementLinkEvent
    {
        public string ErrorMessage { get; set; }
    }
}
