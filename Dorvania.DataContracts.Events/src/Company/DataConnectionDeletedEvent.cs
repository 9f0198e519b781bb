/*
 * Confirms a data connection deletion with the same fields and layout as the request event. It
 * sits under Company and derives from CompanyEvent rather than DataConnectionEvent.
 */
using System;
using Dorvania.Infrastructure.DataAccess.ServiceBus;

namespace Dorvania.DataContracts.Events.Company
{
    [Serializable]
    public class DataConnectionDeletedEvent : CompanyEvent
    {
        public Guid DataConnectionId { get; set; }

        public Guid ClientId { get; set; }

        public override string ToString()
            => $"{base.ToString()} - delete confirmed for dataconnection:{DataConnectionId} on company:{CompanyId} with client:{ClientId}";
    }
}
