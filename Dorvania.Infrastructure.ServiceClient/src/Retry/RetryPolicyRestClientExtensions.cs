namespace Dorvania.Infrastructure.ServiceClient.Retry
{
    using System;
    using System.Threading.Tasks;

    using RestSharp;

    using Report;

    /// <summary>
    /// Retry policy extensions for <see cref="RestSharp.IRestClient"/>
    /// </summary>
    public static class RetryPolicyRestClientExtensions
    {
        /// <summary>
        /// Executes a request with a retry limit
        /// </summary>
        /// <param name="client">The client to execute the request</param>
        /// <param name="retry">The retry policy type<see cref="IRetryPolicy"/></param>
        /// <param name="request">The request generator</param>
        /// <param name="retryLimit">The maximum number of retries</param>
        /// <returns>The response from the request</returns>
        public static Task<IRestResponse> ExecuteAsync(this IRestClient client, IRetryPolicy retry, Func<IRestRequest> request, int retryLimit = RetryTimeoutConstants.RetryCount)
        {
            // The timeout is always the shared constant; callers of this overload can change only
            // the retry limit, which defaults to two retries.
            return retry.ExecuteAsync(client, request, retryLimit, RetryTimeoutConstants.TimeoutMilliseconds);
        }

        /// <summary>
        /// Retries the request on errors with a retry limit(uses <see cref="IReportWarning"/> defaults to <see cref="Report.CorrelatorSharpLoggerReporter"/>)
        /// </summary>
        /// <param name="client">The client to execute the request</param>
        /// <param name="retry">The retry policy type<see cref="IRetryPolicy"/></param>
        /// <param name="retryLimit">The maximum number of retries</param>
        /// <returns>The response from the request</returns>
        public static Func<Func<IRestRequest>, Task<IRestResponse>> ExecuteAsync(this IRestClient client, IRetryPolicy retry, int retryLimit = RetryTimeoutConstants.RetryCount)
        {
            // Returns a curried form that fixes the client, policy and limit, so the same retry
            // setup can be reused for many request generators.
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
        public static Task<IRestResponse> ExecuteWithRateLimitAsync(this IRestClient client, Func<IRestRequest> request, IReportWarning reporter = null, int retryLimit = RetryTimeoutConstants.RetryCount)
        {
            // A null reporter falls back to a logger named after the client's base URL host, so a
            // reporter object is built on every call that passes none.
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
        public static Func<Func<IRestRequest>, IReportWarning, Task<IRestResponse>> ExecuteWithRateLimitAsync(this IRestClient client, int retryLimit = RetryTimeoutConstants.RetryCount)
        {
            // The reporter is supplied at call time rather than here, so one curried function can
            // log through different reporters; passing null keeps the default logger.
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
        public static Task<IRestResponse> ExecuteWithTransientAsync(this IRestClient client, Func<IRestRequest> request, IReportWarning reporter = null, int retryLimit = RetryTimeoutConstants.RetryCount)
        {
            // Same shape as the rate limit overload, but the policy comes from the transient
            // factory, so the set of status codes that trigger a retry is decided there.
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
        public static Func<Func<IRestRequest>, IReportWarning, Task<IRestResponse>> ExecuteWithTransientAsync(this IRestClient client, int retryLimit = RetryTimeoutConstants.RetryCount)
        {
            // The curried function defers the reporter to call time; a null reporter still falls
            // back to the host-named logger.
            return (request, reporter) => ExecuteWithTransientAsync(client, request, reporter, retryLimit);
        }

        /// <summary>
        /// Executes a request with a retry limit
        /// </summary>
        /// <typeparam name="T">The type<see cref="T"/></typeparam>
        /// <param name="client">The client to execute the request</param>
        /// <param name="retry">The retry policy type<see cref="IRetryPolicy"/></param>
        /// <param name="request">The request generator</param>
        /// <param name="retryLimit">The maximum number of retries</param>
        /// <returns>The response from the request of type <typeparamref name="T"/></returns>
        public static Task<IRestResponse<T>> ExecuteAsync<T>(this IRestClient client, IRetryPolicy retry, Func<IRestRequest> request, int retryLimit = RetryTimeoutConstants.RetryCount)
        {
            // The response type T is passed straight to the policy, which does the typed
            // deserialisation; only the retry limit can be changed here.
            return retry.ExecuteAsync<T>(client, request, retryLimit, RetryTimeoutConstants.TimeoutMilliseconds);
        }

        /// <summary>
        /// Retries the request on errors with a retry limit(uses <see cref="IReportWarning"/> defaults to <see cref="Report.CorrelatorSharpLoggerReporter"/>)
        /// </summary>
        /// <param name="client">The client to execute the request</param>
        /// <param name="retry">The retry policy type<see cref="IRetryPolicy"/></param>
        /// <param name="retryLimit">The maximum number of retries</param>
        /// <returns>The response from the request</returns>
        public static Func<Func<IRestRequest>, Task<IRestResponse<T>>> ExecuteAsync<T>(this IRestClient client, IRetryPolicy retry, int retryLimit = RetryTimeoutConstants.RetryCount)
        {
            // Curried typed form: each call of the returned function runs a separate retry
            // sequence with the same client, policy and limit.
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
        public static Task<IRestResponse<T>> ExecuteWithRateLimitAsync<T>(this IRestClient client, Func<IRestRequest> request, IReportWarning reporter = null, int retryLimit = RetryTimeoutConstants.RetryCount)
        {
            // A null reporter is replaced by a logger keyed on the client's base URL host, which
            // needs BaseUrl to be set on the client.
            return RetryPolicy
                .CreateRateLimitRetryClient(reporter ?? new CorrelatorSharpLoggerReporter(client))
                .ExecuteAsync<T>(client, request, retryLimit, RetryTimeoutConstants.TimeoutMilliseconds);
        }

        /// <summary>
        /// Retries the request by checking for  warning text in the body of a failed response
        /// </summary>
        /// <typeparam name="T">The type of the response</typeparam>
        /// <param name="client">The client to execute the request</param>
        /// <param name="retryLimit">The maximum number of retries</param>
        /// <returns>The response from the request</returns>
        public static Func<Func<IRestRequest>, IReportWarning, Task<IRestResponse<T>>> ExecuteWithRateLimitAsync<T>(this IRestClient client, int retryLimit = RetryTimeoutConstants.RetryCount)
        {
            // Returns a function taking the request generator and reporter, so the limit is fixed
            // once and the reporter can vary per call.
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
        public static Task<IRestResponse<T>> ExecuteWithTransientAsync<T>(this IRestClient client, Func<IRestRequest> request, IReportWarning reporter = null, int retryLimit = RetryTimeoutConstants.RetryCount)
        {
            // Typed transient variant; the retried status codes come from the policy built by the
            // transient factory.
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
        public static Func<Func<IRestRequest>, IReportWarning, Task<IRestResponse<T>>> ExecuteWithTransientAsync<T>(this IRestClient client, int retryLimit = RetryTimeoutConstants.RetryCount)
        {
            // The curried function forwards a null reporter unchanged, so the default logger
            // choice still happens inside the typed overload.
            return (request, reporter) => ExecuteWithTransientAsync<T>(client, request, reporter, retryLimit);
        }
    }
}
