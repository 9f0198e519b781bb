/*
 * Client deletion request; ToString extends ClientEvent's text, which already shows the client id.
 */
using System;

namespace Dorvania.DataContracts.Events.Client
{
    [Serializable]
    public class ClientDeleteRequestedEvent : ClientEvent
    {
        public override string ToString()
            => $"{base.ToString()} - delete requested for client:{ClientId}";
    }
}
