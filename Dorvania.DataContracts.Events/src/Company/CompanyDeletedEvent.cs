/*
 * Confirms a company deletion for a client; ToString appends the company and client ids with
 * "delete confirmed" wording.
 */
using System;
using Dorvania.Infrastructure.DataAccess.ServiceBus;

namespace Dorvania.DataContracts.Events.Company
{
    [Serializable]
    public class CompanyDeletedEvent : CompanyEvent
    {
        public Guid ClientId { get; set; }

        public override string ToString()
            => $"{base.ToString()} - delete confirmed for company:{CompanyId} with client:{ClientId}";
    }
}
