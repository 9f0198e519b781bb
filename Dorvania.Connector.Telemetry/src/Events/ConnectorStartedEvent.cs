/*
 * Carries the client id of a started connector; the parameterless constructor leaves it empty.
 */
using System;

namespace Dorvania.Connector.Telemetry.Events
{
    public class ConnectorStartedEvent
    {
        public ConnectorStartedEvent()
        {
        }
        
        public ConnectorStartedEvent(Guid clientId)
        {
            ClientId = clientId;
        }
    
        public Guid ClientId { get; set; }
    }
}
