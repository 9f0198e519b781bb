/*
 * Receives finished events and timing metrics from the recorder and timers.
 */
using Dorvania.Connector.Telemetry.Reporting;

namespace Dorvania.Connector.Telemetry.Interfaces
{
    public interface ITelemetrySink
    {
        void ReportEvent(ITelemetryEvent evt);
        void ReportMetric(string id, ScalarResult scalarResult);
    }
}
