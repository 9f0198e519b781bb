/*
 * Reports an Excel generation timeout for one company and client, deriving directly from Event.
 */
using System;

namespace Dorvania.DataContracts.Events
{
    [Serializable]
    public class ExcelGenerationTimedOutEvent : Dorvania.Infrastructure.DataAccess.ServiceBus.Event
    {
        public Guid CompanyId { get; set; }

        public Guid ClientId { get; set; }
    }
}
