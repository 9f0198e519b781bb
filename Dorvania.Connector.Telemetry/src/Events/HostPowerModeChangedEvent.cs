/*
 * Carries a host power mode as a free-form string; the parameterless constructor leaves it null.
 */
namespace Dorvania.Connector.Telemetry.Events
{
    public class HostPowerModeChangedEvent
    {
        public HostPowerModeChangedEvent()
        {
        }

        public HostPowerModeChangedEvent(string mode)
        {
            Mode = mode;
        }

        public string Mode { get; set; }
    }
}
