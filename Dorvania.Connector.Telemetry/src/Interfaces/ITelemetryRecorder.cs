/*
 * Entry point for recording timed metrics and typed events.
 */
using System;
using System.Collections.Generic;

namespace Dorvania.Connector.Telemetry.Interfaces
{
    public interface ITelemetryRecorder
    {
        ITimer Timer(string id);
        void Event<T>(DateTimeOffset eventTime, T eventData, IReadOnlyCollection<Guid> affectedCompanies);
    }
}
