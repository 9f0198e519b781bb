/*
 * Typed event envelope handed to sinks.
 */
using System;
using System.Collections.Generic;

namespace Dorvania.Connector.Telemetry
{
    public class TelemetryEvent<T> : ITelemetryEvent
    {
        /// <summary>
        /// The explicit interface member exposes the typed payload as object, boxing value types,
        /// for sinks that only know ITelemetryEvent.
        /// </summary>
        object ITelemetryEvent.EventData => EventData;
        public T EventData { get; set; }
        public IReadOnlyCollection<Guid> CompanyIds { get; set; }
        public DateTimeOffset EventTime { get; set; }
        
        public string EventType { get; set; }
    }
}
