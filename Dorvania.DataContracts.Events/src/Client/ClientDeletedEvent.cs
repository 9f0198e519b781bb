/*
 * Confirms a client deletion; ToString extends ClientEvent's text, so the client id appears twice.
 */
using System;

namespace Dorvania.DataContracts.Events.Client
{
    [Serializable]
    public class ClientDeletedEvent : ClientEvent
    {
        public override string ToString()
            => $"{base.ToString()} - delete confirmed for client:{ClientId}";
    }
}
