/*
 * Company event noting that linking began, with the platform as plain text.
 */
using System;
using Dorvania.Infrastructure.DataAccess.ServiceBus;

namespace Dorvania.DataContracts.Events.Company
{
    [Serializable]
    public class LinkingStartedEvent : CompanyEvent
    {
        public string Platform { get; set; }
    }
}
