/*
 * Carries an optional text reason for a shutdown request; the parameterless constructor leaves
 * Reason null.
 */
namespace Dorvania.Connector.Telemetry.Events
{
    public class ConnectorShutdownRequestedEvent
    {
        public ConnectorShutdownRequestedEvent()
        {
        }
        
        public ConnectorShutdownRequestedEvent(string reason)
        {
            Reason = reason;
        }
    
        public string Reason { get; set; }
    }
}
