/*
 * Carries a company's previous and new sync status as plain strings, passed in constructor order
 * old then new.
 */
namespace Dorvania.Connector.Telemetry.Events
{
    public class CompanySyncStatusChangedEvent
    {
        public CompanySyncStatusChangedEvent()
        {
        }

        public CompanySyncStatusChangedEvent(string oldState, string newStatus)
        {
            OldState = oldState;
            NewStatus = newStatus;
        }
    
        public string NewStatus { get; set; }
        public string OldState { get; set; }
    }
}
