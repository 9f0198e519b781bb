/*
 * Carries the time until which a company is disabled; the parameterless constructor leaves
 * DisabledUntil at its default value.
 */
using System;

namespace Dorvania.Connector.Telemetry.Events
{
    public class CompanyDisabledEvent
    {
        public CompanyDisabledEvent()
        {
        }
        
        public CompanyDisabledEvent(DateTimeOffset disabledUntil)
        {
            DisabledUntil = disabledUntil;
        }
    
        public DateTimeOffset DisabledUntil { get; set; }
    }
}
