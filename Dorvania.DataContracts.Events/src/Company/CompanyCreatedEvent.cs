/*
 * Announces a new company; ToString appends the company name after the base text, and an unset
 * name leaves that tail empty.
 */
using System;
using Dorvania.Infrastructure.DataAccess.ServiceBus;

namespace Dorvania.DataContracts.Events.Company
{
    [Serializable]
    public class CompanyCreatedEvent : CompanyEvent
    {
        public string CompanyName { get; set; }

        public override string ToString()
            => $"{base.ToString()} - {CompanyName}";
    }
}
