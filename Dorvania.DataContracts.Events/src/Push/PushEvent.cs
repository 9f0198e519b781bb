/*
 * Abstract company event that adds a client id for the push-related events.
 */
using System;
using Dorvania.Infrastructure.DataAccess.ServiceBus;

namespace Dorvania.DataContracts.Events.Push
{
    [Serializable]
    public abstract class PushEvent : CompanyEvent
    {
        public Guid ClientId { get; set; }
    }
}
