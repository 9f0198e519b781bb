/*
 * Abstract company-scoped base for the bank statement link events, adding two connection GUIDs and
 * a platform key string that every subclass inherits.
 */
using System;
using Dorvania.Infrastructure.DataAccess.ServiceBus;

namespace Dorvania.DataContracts.Events.BankStatementLink
{
    [Serializable]
    public abstract class BankStatementLinkEvent : CompanyEvent
    {
        public Guid TideDataConnectionId { get; set; }

        public Guid AccountingPlatformConnectionId { get; set; }

        public string PlatformKey { get; set; }
    }
}
