namespace Dorvania.Infrastructure.ServiceClient.Retry
{
    using System;
    using System.Threading.Tasks;

    using RestSharp;

    /// <summary>
    /// The IRetryPolicy interface
    /// </summary>
    public interface IRetryPolicy
    {
        /// <summary>
        /// Executes a request with a retry limit
        /// </summary>
        /// <param name="client">The client to execute the request</param>
        /// <param name="request">The request generator</param>
        /// <param name="retry">The maximum number of retries</param>
        /// <param name="timeoutMilliseconds">The timeout duration in milliseconds</param>
        /// <returns>The response from the request</returns>
        Task<IRestResponse> ExecuteAsync(IRestClient client, Func<IRestRequest> request, int retry = RetryTimeoutConstants.RetryCount, int timeoutMilliseconds = RetryTimeoutConstants.TimeoutMilliseconds);

        /// <summary>
        /// Executes a request with a retry limit
        /// </summary>
        /// <typeparam name="T">The return type</typeparam>
        /// <param name="client">The client to execute the request</param>
        /// <param name="request">The request generator</param>
        /// <param name="retry">The maximum number of retries</param>
        /// <param name="timeoutMilliseconds">The timeout duration in milliseconds</param>
        /// <returns>The response from the request</returns>
        Task<IRestResponse<T>> ExecuteAsync<T>(IRestClient client, Func<IRestRequest> request, int retry = RetryTimeoutConstants.RetryCount, int timeoutMilliseconds = RetryTimeoutConstants.TimeoutMilliseconds);

        /// <summary>
        /// Executes a request with a retry limit
        /// </summary>
        /// <param name="client">The client to execute the request</param>
        /// <param name="request">The request generator</param>
        /// <param name="retry">The maximum number of retries</param>
        /// <param name="timeoutMilliseconds">The timeout duration in milliseconds</param>
        /// <returns>The response from the request</returns>
        Task<IRestResponse> ExecuteAsync(IServiceClient client, Func<IRestRequest> request, int retry = RetryTimeoutConstants.RetryCount, int timeoutMilliseconds = RetryTimeoutConstants.TimeoutMilliseconds);

        /// <summary>
        /// Executes a request with a retry limit
        /// </summary>
        /// <typeparam name="T">The return type</typeparam>
        /// <param name="client">The client to execute the request</param>
        /// <param name="request">The request generator</param>
        /// <param name="retry">The maximum number of retries</param>
        /// <param name="timeoutMilliseconds">The timeout duration in milliseconds</param>
        /// <returns>The response from the request</returns>
        Task<IRestResponse<T>> ExecuteAsync<T>(IServiceClient client, Func<IRestRequest> request, int retry = RetryTimeoutConstants.RetryCount, int timeoutMilliseconds = RetryTimeoutConstants.TimeoutMilliseconds);
    }
}
