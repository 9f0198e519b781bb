/*
 * Records a company status transition as free-form old and new strings, which ToString renders as
 * "old:… new:…" after the base text.
 */
using System;
using Dorvania.Infrastructure.DataAccess.ServiceBus;

namespace Dorvania.DataContracts.Events.Company
{
    [Serializable]
    public class CompanyStatusChangedEvent : CompanyEvent
    {
        public string OldStatus { get; set; }

        public string NewStatus { get; set; }

        public override string ToString()
            => $"{base.ToString()} - old:{OldStatus} new:{NewStatus}";
    }
}
