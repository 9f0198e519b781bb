namespace Dorvania.Infrastructure.ServiceClient.Retry.Report
{
    using System.IO;
    using System.Threading.Tasks;

    using RestSharp;

    /// <summary>
    /// Reporter implementation for logging using <see cref="TextWriter"/>
    /// </summary>
    public class LogWriterReporter : IReportWarning
    {
        private readonly TextWriter _log;

        /// <summary>
        /// Initializes a new instance of the <see cref="LogWriterReporter"/> class.
        /// </summary>
        /// <param name="log">The output writer for logs, <see cref="TextWriter"/></param>
        public LogWriterReporter(TextWriter log)
        {
            _log = log;
        }

        /// <summary>
        /// Logs information about a request that should be retried
        /// </summary>
        /// <param name="response">The response of the last call</param>
        /// <param name="waitTimeInMilliseconds">The time waiting for the next request</param>
        /// <returns>The Task</returns>
        public Task Report(IRestResponse response, int waitTimeInMilliseconds)
        {
            // The write is asynchronous, so the returned task finishes when the writer has taken
            // the line; response.Request must be set.
            return _log.WriteLineAsync($"Retrying {response.Request.Resource} waiting for {waitTimeInMilliseconds} milliseconds");
        }
    }
}
