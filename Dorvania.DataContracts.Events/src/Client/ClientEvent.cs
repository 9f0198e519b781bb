/*
 * Abstract base for client-scoped events; ToString appends " - client:" and the client id to the
 * base Event text.
 */
using System;
using Dorvania.Infrastructure.DataAccess.ServiceBus;

namespace Dorvania.DataContracts.Events.Client
{
    [Serializable]
    public abstract class ClientEvent : Event
    {
        public Guid ClientId { get; set; }

        public override string ToString()
            => $"{base.ToString()} - client:{ClientId}";
    }
}
