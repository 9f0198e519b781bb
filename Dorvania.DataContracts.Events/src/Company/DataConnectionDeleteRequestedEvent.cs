/*
 * Company event requesting removal of one data connection; it holds its own DataConnectionId and
 * ClientId, and ToString names the connection, company and client in that order.
 */
using System;
using Dorvania.Infrastructure.DataAccess.ServiceBus;

namespace Dorvania.DataContracts.Events.Company
{
    [Serializable]
    public class DataConnectionDeleteRequestedEvent : CompanyEvent
    {
        public Guid DataConnectionId { get; set; }

        public Guid ClientId { get; set; }

        public override string ToString()
            => $"{base.ToString()} - delete requested for dataconnection:{DataConnectionId} on company:{CompanyId} with client:{ClientId}";
    }
}
