using System;
using System.Collections.Generic;
using Dorvania.Connector.Telemetry.Interfaces;

namespace Dorvania.Connector.Telemetry
{
    /// <summary>
    /// Turns event payloads into TelemetryEvent envelopes and creates timers, sending both to one
    /// sink. An optional prefix is prepended to timer ids.
    /// </summary>
    public class TelemetryRecorder : ITelemetryRecorder
    {
        private readonly string _prefix;
        private readonly ITelemetrySink _sink;

        public TelemetryRecorder(ITelemetrySink sink): this(sink, null) {}
        /// <summary>
        /// The prefix gets a trailing dot only when longer than one character: "conn" becomes
        /// "conn.", "conn." stays, and a single "c" stays, giving "ctick" for id "tick".
        /// </summary>
        public TelemetryRecorder(ITelemetrySink sink, string prefix)
        {
            _sink = sink;
            _prefix = prefix;
            if (prefix != null && prefix.Length > 1 && prefix[prefix.Length - 1] != '.')
                _prefix += ".";
        }
        
        public void Event<T>(DateTimeOffset eventTime, T eventData, IReadOnlyCollection<Guid> affectedCompanies)
        {
            TelemetryEvent<T> evt = new TelemetryEvent<T> {
                EventTime = eventTime,
                EventType = typeof(T).FullName,
                EventData = eventData,
                CompanyIds = affectedCompanies,
            };
            _sink.ReportEvent(evt);
        }

        /// <summary>
        /// Each call returns a new timer; timers share only the sink.
        /// </summary>
        public ITimer Timer(string id) => new StopwatchTimer(_sink, FullId(id));

        private string FullId(string id)
        {
            // With no prefix the id passes through unchanged, and an empty prefix does the same.
            return _prefix != null ? _prefix + id : id;
        }
    }
}
