/*
 * Convenience overloads that stamp events with DateTimeOffset.Now, meaning local time with its
 * offset.
 */
using System;
using System.Collections.Generic;

namespace Dorvania.Connector.Telemetry.Interfaces
{
    public static class ITelemetryRecorderExtensions
    {
        public static void Event<T>(this ITelemetryRecorder telemetry, T eventData)
        {
            // No companies are given, so the event's CompanyIds is null.
            telemetry.Event(DateTimeOffset.Now, eventData, null);
        }
        
        public static void Event<T>(this ITelemetryRecorder telemetry, T eventData, IReadOnlyCollection<Guid> affectedCompanies)
        {
            telemetry.Event(DateTimeOffset.Now, eventData, affectedCompanies);
        }
        
        /// <summary>
        /// Calling this with no Guids passes an empty array, not null.
        /// </summary>
        public static void Event<T>(this ITelemetryRecorder telemetry, T eventData, params Guid[] affectedCompanies)
        {
            telemetry.Event(DateTimeOffset.Now, eventData, affectedCompanies);
        }
    }
}
