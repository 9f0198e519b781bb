namespace Dorvania.Infrastructure.ServiceClient.Retry.Backoff
{
    using System;
    using System.Threading.Tasks;

    using RestSharp;

    /// <summary>
    /// Waits some backed off delay before returning a task
    /// </summary>
    public interface IWaitForBackoff
    {
        /// <summary>
        /// Wait some delay based on a retry count
        /// </summary>
        /// <param name="response">The response of the last call</param>
        /// <param name="retryCount">The count for the next retry</param>
        /// <returns>The delay time the task</returns>
        Tuple<int, Task> Wait(IRestResponse response, int retryCount);
    }
}
