/*
 * Signals a created bank statement link, using only the inherited link fields.
 */
using System;

namespace Dorvania.DataContracts.Events.BankStatementLink
{
    [Serializable]
    public class BankStatementLinkCreatedEvent : BankStatementLinkEvent
    {

    }
}
