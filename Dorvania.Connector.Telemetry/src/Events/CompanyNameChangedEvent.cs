/*
 * Carries a client id and a new company name; the parameterless constructor leaves the id empty
 * and the name null.
 */
using System;

namespace Dorvania.Connector.Telemetry.Events
{
    public class CompanyNameChangedEvent
    {
        public CompanyNameChangedEvent()
        {
        }
        
        public CompanyNameChangedEvent(Guid clientId, string name)
        {
            ClientId = clientId;
            Name = name;
        }
        
        public Guid ClientId { get; set; }
        public string Name { get; set; }
    }
}
