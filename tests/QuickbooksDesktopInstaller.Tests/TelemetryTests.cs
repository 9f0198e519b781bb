/*
 * Checks that a telemetry recorder built over the sink posts events over HTTP while timer metrics
 * go only to the logger. A local listener answers every request with 200 and records it. The test
 * then checks the single POST's path, connector-id header and JSON body, and the single debug log
 * entry carrying the timer's id and duration.
 */
using System;
using System.Linq;
using System.Threading;
using Dorvania.Connector.Logging;
using Dorvania.Connector.Telemetry;
using Dorvania.Connector.Telemetry.Events;
using Dorvania.Connector.Telemetry.Interfaces;
using Dorvania.QuickbooksDesktop.Core;
using Newtonsoft.Json.Linq;
using QuickbooksDesktopInstaller.Tests.Support;
using Xunit;

namespace QuickbooksDesktopInstaller.Tests
{
    /// <summary>
    /// Tests in one xUnit collection never run in parallel, so the QBD API setup this collection
    /// shares is not changed under another test.
    /// </summary>
    [Collection(LoggingQbdApiEnvironment.Name)]
    public class TelemetryTests
    {
        [Fact]
        public void RecorderEventsAndTimerMetricsReachTheQuickbooksDesktopSink()
        {
            using var listener = new TestHttpListener(_ => (200, ""));
            var ids = new FixedConnectorIdProvider();
            var logger = new ListLogger();
            // The sink is built through the collection's helper with the listener's address, and
            // logs to the ListLogger that the metric assertions read.
            var sink = LoggingQbdApiEnvironment.WithQbdApi(listener.BaseUri, f => new QuickbooksDesktopTelemetrySink(logger, f, ids));
            // The name "sync" becomes the prefix of each timer's metric id; the "upload" timer
            // below is logged as "sync.upload".
            var recorder = new TelemetryRecorder(sink, "sync");
            var clientId = Guid.NewGuid();
            var company = Guid.NewGuid();

            recorder.Event(new ConnectorStartedEvent(clientId), company);
            TimeSpan elapsed;
            using (recorder.Timer("upload").TimeInScope(out var getElapsed))
            {
                Thread.Sleep(20);
                // Elapsed time is read inside the scope, before the metric is recorded on dispose,
                // so the logged duration can only be equal or longer.
                elapsed = getElapsed();
            }

            // The request is checked as soon as Event has returned, so the post must already be
            // complete; the timer adds no HTTP request.
            var request = Assert.Single(listener.Requests);
            Assert.Equal("POST", request.Method);
            Assert.Equal("/telemetry/event", request.PathAndQuery);
            Assert.Equal(ids.Id.ToString(), request.Headers["x-dorvania-connector-id"]);
            var body = JObject.Parse(request.Body);
            Assert.Equal(typeof(ConnectorStartedEvent).FullName, (string)body["eventType"]);
            Assert.Equal(clientId, (Guid)body["eventData"]["clientId"]);
            Assert.Equal(new[] { company }, body["companyIds"].Select(t => (Guid)t));

            var metric = Assert.Single(logger.LogEntries);
            Assert.Equal(LogLevel.Debug, metric.LogLevel);
            Assert.Equal("Telemetry event", metric.Message);
            // Reflection is used because the log data's type is not visible to the test; only its
            // Id and Duration properties are read.
            Assert.Equal("sync.upload", metric.Data.GetType().GetProperty("Id").GetValue(metric.Data));
            var duration = (double)metric.Data.GetType().GetProperty("Duration").GetValue(metric.Data);
            // The 15 ms floor sits below the 20 ms sleep, leaving room for clock granularity.
            Assert.True(duration >= elapsed.TotalMilliseconds && duration >= 15, $"duration {duration}ms, elapsed {elapsed}");
        }
    }
}
