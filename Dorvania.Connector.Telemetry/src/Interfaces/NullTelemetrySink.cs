/*
 * Sink that discards every event and metric it receives.
 */
using Dorvania.Connector.Telemetry.Reporting;

namespace Dorvania.Connector.Telemetry.Interfaces
{
    public sealed class NullTelemetrySink : ITelemetrySink
    {
        public void ReportEvent(ITelemetryEvent evt) {}
        public void ReportMetric(string id, ScalarResult scalarResult) {}
    }
}
