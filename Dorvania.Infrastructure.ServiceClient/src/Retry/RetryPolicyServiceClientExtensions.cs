namespace Dorvania.Infrastructure.ServiceClient.Retry
{
    using System;
    using System.Threading.Tasks;

    using RestSharp;

    using Report;

    /// <summary>
    /// Retry policy extensions for <see cref="IServiceClient"/>
    /// </summary>
    public static class RetryPolicyServiceClientExtensions
    {
        /// <summary>
        /// Executes a request with a retry limit
        /// </summary>
        /// <param name="client">The client to execute the request</param>
        /// <param name="retry">The retry policy type<see cref="IRetryPolicy"/></param>
        /// <param name="request">The request generator</param>
        /// <param name="retryLimit">The maximum number of retries</param>
        /// <returns>The response from the request</returns>
        public static Task<IRestResponse> ExecuteAsync(this IServiceClient client, IRetryPolicy retry, Func<IRestRequest> request, int retryLimit = RetryTimeoutConstants.RetryCount)
        {
            // Same as the RestSharp overload, but the policy runs against the service client
            // abstraction; the timeout is always the shared constant.
            return retry.ExecuteAsync(client, request, retryLimit, RetryTimeoutConstants.TimeoutMilliseconds);
        }

        /// <summary>
        /// Retries the request on errors with a retry limit(uses <see cref="IReportWarning"/> defaults to <see cref="Report.CorrelatorSharpLoggerReporter"/>)
        /// </summary>
        /// <param name="client">The client to execute the request</param>
        /// <param name="retry">The retry policy type<see cref="IRetryPolicy"/></param>
        /// <param name="retryLimit">The maximum number of retries</param>
        /// <returns>The response from the request</returns>
        public static Func<Func<IRestRequest>, Task<IRestResponse>> ExecuteAsync(this IServiceClient client, IRetryPolicy retry, int retryLimit = RetryTimeoutConstants.RetryCount)
        {
            // Curried form fixing client, policy and limit; the request generator lets each
            // attempt build a new request.
            return request => retry.ExecuteAsync(client, request, retryLimit, RetryTimeoutConstants.TimeoutMilliseconds);
        }

        /// <summary>
        /// Retries the request on errors and rate limits
        /// </summary>
        /// <param name="client">The client to execute the request</param>
        /// <param name="request">A function to produce a request</param>
        /// <param name="reporter">A logger for reporting when a request has been retried</param>
        /// <param name="retryLimit">The maximum number of retries</param>
        /// <returns>The response from the request</returns>
        public static Task<IRestResponse> ExecuteWithRateLimitAsync(this IServiceClient client, Func<IRestRequest> request, IReportWarning reporter = null, int retryLimit = RetryTimeoutConstants.RetryCount)
        {
            // A null reporter falls back to a logger named after the service client's BaseUri
            // host, which must not be null.
            return RetryPolicy
                .CreateRateLimitRetryClient(reporter ?? new CorrelatorSharpLoggerReporter(client))
                .ExecuteAsync(client, request, retryLimit, RetryTimeoutConstants.TimeoutMilliseconds);
        }

        /// <summary>
        /// Retries the request by checking for warning text in the body of a failed response
        /// </summary>
        /// <param name="client">The client to execute the request</param>
        /// <param name="retryLimit">The maximum number of retries</param>
        /// <returns>The response from the request</returns>
        public static Func<Func<IRestRequest>, IReportWarning, Task<IRestResponse>> ExecuteWithRateLimitAsync(this IServiceClient client, int retryLimit = RetryTimeoutConstants.RetryCount)
        {
            // The reporter is chosen when the returned function is called, so one curried function
            // can log through different reporters.
            return (request, reporter) => ExecuteWithRateLimitAsync(client, request, reporter, retryLimit);
        }

        /// <summary>
        /// Retries the request on transient errors (408 Request timeout, 502,503,504 Gateway errors, 429 rate limit, 423 Locked and 444 no response [nginx, payables])
        /// </summary>
        /// <param name="client">The client to execute the request</param>
        /// <param name="request">A function to produce a request</param>
        /// <param name="reporter">A logger for reporting when a request has been retried</param>
        /// <param name="retryLimit">The maximum number of retries</param>
        /// <returns>The response from the request</returns>
        public static Task<IRestResponse> ExecuteWithTransientAsync(this IServiceClient client, Func<IRestRequest> request, IReportWarning reporter = null, int retryLimit = RetryTimeoutConstants.RetryCount)
        {
            // Transient variant; which status codes count as transient is decided by the policy
            // the factory builds.
            return RetryPolicy
                .CreateTransientRetryClient(reporter ?? new CorrelatorSharpLoggerReporter(client))
                .ExecuteAsync(client, request, retryLimit, RetryTimeoutConstants.TimeoutMilliseconds);
        }

        /// <summary>
        /// Retries the request by checking for transient errors (408 Request timeout, 502,503,504 Gateway errors, 429 rate limit, 423 Locked and 444 no response [nginx, payables])
        /// </summary>
        /// <param name="client">The client to execute the request</param>
        /// <param name="retryLimit">The maximum number of retries</param>
        /// <returns>The response from the request</returns>
        public static Func<Func<IRestRequest>, IReportWarning, Task<IRestResponse>> ExecuteWithTransientAsync(this IServiceClient client, int retryLimit = RetryTimeoutConstants.RetryCount)
        {
            // Forwards a null reporter unchanged so the host-named default logger is still chosen
            // inside the overload.
            return (request, reporter) => ExecuteWithTransientAsync(client, request, reporter, retryLimit);
        }

        /// <summary>
        /// Executes a request with a retry limit
        /// </summary>
        /// <typeparam name="T">The type of the response</typeparam>
        /// <param name="client">The client to execute the request</param>
        /// <param name="retry">The retry policy type<see cref="IRetryPolicy"/></param>
        /// <param name="request">The request generator</param>
        /// <param name="retryLimit">The maximum number of retries</param>
        /// <returns>The response from the request of type <typeparamref name="T"/></returns>
        public static Task<IRestResponse<T>> ExecuteAsync<T>(this IServiceClient client, IRetryPolicy retry, Func<IRestRequest> request, int retryLimit = RetryTimeoutConstants.RetryCount)
        {
            // The type T goes straight to the policy, which does the typed deserialisation; only
            // the retry limit can be changed.
            return retry.ExecuteAsync<T>(client, request, retryLimit, RetryTimeoutConstants.TimeoutMilliseconds);
        }

        /// <summary>
        /// Retries the request on errors with a retry limit(uses <see cref="IReportWarning"/> defaults to <see cref="Report.CorrelatorSharpLoggerReporter"/>)
        /// </summary>
        /// <typeparam name="T">The type of the response</typeparam>
        /// <param name="client">The client to execute the request</param>
        /// <param name="retry">The retry policy type<see cref="IRetryPolicy"/></param>
        /// <param name="retryLimit">The maximum number of retries</param>
        /// <returns>The response from the request</returns>
        public static Func<Func<IRestRequest>, Task<IRestResponse<T>>> ExecuteAsync<T>(this IServiceClient client, IRetryPolicy retry, int retryLimit = RetryTimeoutConstants.RetryCount)
        {
            // Each call of the returned function starts a separate retry sequence with the same
            // client, policy and limit.
            return request => retry.ExecuteAsync<T>(client, request, retryLimit, RetryTimeoutConstants.TimeoutMilliseconds);
        }

        /// <summary>
        /// Retries the request on errors and rate limits
        /// </summary>
        /// <typeparam name="T">The type of the response</typeparam>
        /// <param name="client">The client to execute the request</param>
        /// <param name="request">A function to produce a request</param>
        /// <param name="reporter">A logger for reporting when a request has been retried</param>
        /// <param name="retryLimit">The maximum number of retries</param>
        /// <returns>The response from the request</returns>
        public static Task<IRestResponse<T>> ExecuteWithRateLimitAsync<T>(this IServiceClient client, Func<IRestRequest> request, IReportWarning reporter = null, int retryLimit = RetryTimeoutConstants.RetryCount)
        {
            // A null reporter is replaced by a logger keyed on BaseUri's host before the rate
            // limit policy is built.
            return RetryPolicy
                .CreateRateLimitRetryClient(reporter ?? new CorrelatorSharpLoggerReporter(client))
                .ExecuteAsync<T>(client, request, retryLimit, RetryTimeoutConstants.TimeoutMilliseconds);
        }

        /// <summary>
        /// Retries the request by checking for warning text in the body of a failed response
        /// </summary>
        /// <typeparam name="T">The type of the response</typeparam>
        /// <param name="client">The client to execute the request</param>
        /// <param name="retryLimit">The maximum number of retries</param>
        /// <returns>The response from the request</returns>
        public static Func<Func<IRestRequest>, IReportWarning, Task<IRestResponse<T>>> ExecuteWithRateLimitAsync<T>(this IServiceClient client, int retryLimit = RetryTimeoutConstants.RetryCount)
        {
            // The retry limit is fixed here and the reporter is supplied per call; null keeps the
            // default logger.
            return (request, reporter) => ExecuteWithRateLimitAsync<T>(client, request, reporter, retryLimit);
        }

        /// <summary>
        /// Retries the request on transient errors (408 Request timeout, 502,503,504 Gateway errors, 423 Locked and 444 no response [nginx, payables])
        /// </summary>
        /// <typeparam name="T">The type of the response</typeparam>
        /// <param name="client">The client to execute the request</param>
        /// <param name="request">A function to produce a request</param>
        /// <param name="reporter">A logger for reporting when a request has been retried</param>
        /// <param name="retryLimit">The maximum number of retries</param>
        /// <returns>The response from the request</returns>
        public static Task<IRestResponse<T>> ExecuteWithTransientAsync<T>(this IServiceClient client, Func<IRestRequest> request, IReportWarning reporter = null, int retryLimit = RetryTimeoutConstants.RetryCount)
        {
            // Typed transient variant built from a fresh transient policy on each call.
            return RetryPolicy
                .CreateTransientRetryClient(reporter ?? new CorrelatorSharpLoggerReporter(client))
                .ExecuteAsync<T>(client, request, retryLimit, RetryTimeoutConstants.TimeoutMilliseconds);
        }

        /// <summary>
        /// Retries the request on transient errors (408 Request timeout, 502,503,504 Gateway errors, 423 Locked and 444 no response [nginx, payables])
        /// </summary>
        /// <typeparam name="T">The type of the response</typeparam>
        /// <param name="client">The client to execute the request</param>
        /// <param name="retryLimit">The maximum number of retries</param>
        /// <returns>The response from the request</returns>
        public static Func<Func<IRestRequest>, IReportWarning, Task<IRestResponse<T>>> ExecuteWithTransientAsync<T>(this IServiceClient client, int retryLimit = RetryTimeoutConstants.RetryCount)
        {
            // The curried function defers both the request generator and the reporter until it is
            // called.
            return (request, reporter) => ExecuteWithTransientAsync<T>(client, request, reporter, retryLimit);
        }
    }
}
