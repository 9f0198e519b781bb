/*
 * Defines what a sink receives for one event.
 */
using System;
using System.Collections.Generic;

namespace Dorvania.Connector.Telemetry
{
    public interface ITelemetryEvent
    {
        /// <summary>
        /// May be null when the caller passed no company list.
        /// </summary>
        IReadOnlyCollection<Guid> CompanyIds { get; }
        object EventData { get; }
        DateTimeOffset EventTime { get; }
        
        string EventType { get; }
    }
}
