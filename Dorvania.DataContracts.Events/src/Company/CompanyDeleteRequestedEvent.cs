/*
 * Requests deletion of a company for a given client; ToString appends the inherited company id and
 * the client id after the base text.
 */
using System;
using Dorvania.Infrastructure.DataAccess.ServiceBus;

namespace Dorvania.DataContracts.Events.Company
{
    [Serializable]
    public class CompanyDeleteRequestedEvent : CompanyEvent
    {
        public Guid ClientId { get; set; }

        public override string ToString()
            => $"{base.ToString()} - delete requested for company:{CompanyId} with client:{ClientId}";
    }
}
