namespace Dorvania.Infrastructure.ServiceClient.Retry.Report
{
    using System.Threading.Tasks;

    using RestSharp;

    /// <summary>
    /// Reports a warning after a retry
    /// </summary>
    public interface IReportWarning
    {
        /// <summary>
        /// Reports a warning after a retry
        /// </summary>
        /// <param name="response">The response of the last call</param>
        /// <param name="waitTimeInMilliseconds">The time waiting for the next request</param>
        Task Report(IRestResponse response, int waitTimeInMilliseconds);
    }
}
