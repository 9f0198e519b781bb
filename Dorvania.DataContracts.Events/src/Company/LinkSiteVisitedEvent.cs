/*
 * Marker company event with no fields beyond those of CompanyEvent.
 */
using System;
using Dorvania.Infrastructure.DataAccess.ServiceBus;

namespace Dorvania.DataContracts.Events.Company
{
    [Serializable]
    public class LinkSiteVisitedEvent : CompanyEvent
    {
    }
}
