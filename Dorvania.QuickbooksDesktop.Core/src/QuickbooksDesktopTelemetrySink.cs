/*
 * Sends telemetry events to the API as JSON POSTs on a client created once in the constructor and
 * tagged with the connector id header. Metrics are not sent and go only to the debug log.
 */
using System;
using Dorvania.Connector.Logging;
using Dorvania.Connector.Telemetry;
using Dorvania.Connector.Telemetry.Interfaces;
using Dorvania.Connector.Telemetry.Reporting;
using Dorvania.Connector.Utilities;
using Dorvania.Infrastructure.ServiceClient;
using RestSharp;

namespace Dorvania.QuickbooksDesktop.Core
{
    public class QuickbooksDesktopTelemetrySink : ITelemetrySink
    {
        private readonly ILogger _logger;
        private readonly IServiceClient _client;

        public QuickbooksDesktopTelemetrySink(
            ILogger logger,
            IServiceFactory serviceFactory,
            IConnectorIdProvider idProvider)
        {
            // Only the logger is null-checked. The connector id is read once here and stays fixed
            // for the lifetime of this sink.
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
            _client = serviceFactory.GetClient("QbdApi", true);
            _client.AddDefaultHeader("x-dorvania-connector-id", idProvider.GetConnectorId().ToString());
        }

        public void ReportEvent(ITelemetryEvent evt)
        {
            // Exceptions from sending are logged as warnings rather than passed to the caller.
            try
            {
                _client.Execute(new RestRequest("telemetry/event", Method.POST)
                    .AddJsonBody(evt));
            }
            catch (Exception e)
            {
                _logger.LogWarning("Error reporting metrics", e);
            }
        }

        public void ReportMetric(string id, ScalarResult scalarResult)
        {
            _logger.Log(LogLevel.Debug, "Telemetry event", new { Id = id, Duration = scalarResult.Current });
        }
    }
}
