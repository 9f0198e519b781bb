/*
 * Ships batches of log entries to the API by POSTing each batch as JSON to the log endpoint. The
 * constructor builds one client and attaches headers for the version, process id, executable and
 * connector id, all read once, so every batch carries the same values.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Dorvania.Connector.Logging;
using Dorvania.Connector.Logging.ServerClient;
using Dorvania.Connector.Utilities;
using Dorvania.Infrastructure.ServiceClient;
using Dorvania.QuickbooksDesktop.Core.Clients;
using RestSharp;

namespace Dorvania.QuickbooksDesktop.Core
{
    public class ServerLogClient : BatchingServerLogClient
    {
        private readonly IServiceClient _client;

        public ServerLogClient(
            IServiceFactory serviceFactory,
            IManifestService versionProvider,
            IConnectorIdProvider connectorIdProvider,
            IProcessManager processManager,
            ConnectorClient exe)
        {
            _client = serviceFactory.GetClient("QbdApi", true);
            _client.AddDefaultHeader("X-QuickbooksConnector-Version", versionProvider.Version.ToString());
            _client.AddDefaultHeader("x-dorvania-log-pid", processManager.GetCurrentProcess().Id.ToString());
            _client.AddDefaultHeader("x-dorvania-log-exe", exe.ToString());
            _client.AddDefaultHeader("x-dorvania-connector-id", connectorIdProvider.GetConnectorId().ToString());
        }

        protected override async Task WriteBatch(List<LogEntry> batch)
        {
            var request = new RestRequest("log", Method.POST);
            request.AddJsonBody(batch);

            // Any failure to send is swallowed, so a lost batch is neither retried nor logged
            // here, and log shipping raises no error in the batching writer.
            try
            {
                await _client.ExecuteTaskAsync(request).ConfigureAwait(false);
            }
            catch
            {
                
            }
        }
    }
}
