namespace Dorvania.Infrastructure.ServiceClient.Retry.Report
{
    using System.Threading.Tasks;

    using CorrelatorSharp.Logging;

    using RestSharp;

    /// <summary>
    /// Reporter implementation for logging using <see cref="ILogger"/>
    /// </summary>
    public class CorrelatorSharpLoggerReporter : IReportWarning
    {
        private readonly ILogger _log;

        public CorrelatorSharpLoggerReporter(IRestClient client)
        {
            // Loggers are named per host, so retries against different services log under separate
            // names; BaseUrl must be set.
            _log = LogManager.GetLogger($"Retry_{client.BaseUrl.Host}");
        }

        public CorrelatorSharpLoggerReporter(IServiceClient client)
        {
            // Uses BaseUri on the service client, which has its own name for the base address; it
            // must not be null.
            _log = LogManager.GetLogger($"Retry_{client.BaseUri.Host}");
        }

        /// <summary>
        /// Logs information about a request that should be retried
        /// </summary>
        /// <param name="response">The response of the last call</param>
        /// <param name="waitTimeInMilliseconds">The time waiting for the next request</param>
        /// <returns>The Task</returns>
        public Task Report(IRestResponse response, int waitTimeInMilliseconds)
        {
            // Logs at info level and finishes at once, so reporting never delays the retry wait.
            _log.LogInfo($"Retrying - {response.Request.Resource} waiting for {waitTimeInMilliseconds} milliseconds");
            return Task.CompletedTask;
        }
    }
}
