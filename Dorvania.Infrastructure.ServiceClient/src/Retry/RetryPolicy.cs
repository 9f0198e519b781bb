/*
 * Re-sends a REST request while a warning check matches the response, up to a retry limit, waiting
 * a backoff between attempts and reporting each wait. Every public ExecuteAsync overload wraps its
 * client call in a response factory that builds a fresh request per attempt. It hands that factory
 * to InternalExecuteAsync, which owns the loop. After the loop, the final response goes through
 * the error check. Failures surface as retry exceptions, which carry a DorvaniaApiException only
 * when the client is a concrete ServiceClient.
 */
using System;
using System.Threading.Tasks;

using Dorvania.Infrastructure.ServiceClient.Retry.Backoff;
using Dorvania.Infrastructure.ServiceClient.Retry.Checking;
using Dorvania.Infrastructure.ServiceClient.Retry.Exceptions;
using Dorvania.Infrastructure.ServiceClient.Retry.Report;

using RestSharp;

namespace Dorvania.Infrastructure.ServiceClient.Retry
{
    public class RetryPolicy : IRetryPolicy
    {
        private readonly IWaitForBackoff _waitForBackoffAction;
        private readonly IReportWarning _reportWarningAction;
        private readonly ICheckResponseWarning _checkResponseWarning;
        private readonly ICheckResponseError _checkResponseError;

        /// <summary>
        /// Retries responses matched by either the rate-limit or the transient check, with
        /// rising-primes backoff; a final response matching the fatal check throws.
        /// </summary>
        public static RetryPolicy CreateRateLimitRetryClient(IReportWarning reportErrorAction)
        {
            return new RetryPolicy(reportErrorAction, RisingPrimesBackOff.Instance, new OrErrorResponseChecker(RateLimitedResponseCheck.Instance, TransientErrorResponseCheck.Instance), FatalErrorResponseCheck.Instance);
        }

        /// <summary>
        /// Same as the rate-limit policy, but retries only responses matched by the transient
        /// check.
        /// </summary>
        public static RetryPolicy CreateTransientRetryClient(IReportWarning reportErrorAction)
        {
            return new RetryPolicy(reportErrorAction, RisingPrimesBackOff.Instance, TransientErrorResponseCheck.Instance, FatalErrorResponseCheck.Instance);
        }

        public RetryPolicy(IReportWarning reportWarningAction, IWaitForBackoff waitForBackoffAction, ICheckResponseWarning checkResponseWarning, ICheckResponseError checkResponseError)
        {
            _waitForBackoffAction = waitForBackoffAction;
            _reportWarningAction = reportWarningAction;
            _checkResponseWarning = checkResponseWarning;
            _checkResponseError = checkResponseError;
        }

        /// <summary>
        /// Wraps the error checker in ErrorsAsWarnings and uses that as the warning check, so the
        /// retry decision is derived from the same error checker.
        /// </summary>
        public RetryPolicy(IReportWarning reportWarningAction, IWaitForBackoff waitForBackoffAction, ICheckResponseError checkResponseError)
            : this(reportWarningAction, waitForBackoffAction, new ErrorsAsWarnings(checkResponseError), checkResponseError)
        {
        }

        public Task<IRestResponse> ExecuteAsync(IServiceClient client, Func<IRestRequest> requestFactory, int retryLimit = RetryTimeoutConstants.RetryCount, int timeoutMilliseconds = RetryTimeoutConstants.TimeoutMilliseconds)
        {
            return InternalExecuteAsync(client, async () =>
                                                {
                                                    // The factory is invoked on every attempt, so each
                                                    // retry sends a newly built request; a null factory
                                                    // and a null result both end in the
                                                    // ArgumentException below.
                                                    var request = requestFactory?.Invoke();

                                                    if (request == null)
                                                    {
                                                        throw new ArgumentException("Rest request factory returned null request.");
                                                    }

                                                    // Every attempt gets this read/write timeout,
                                                    // overriding whatever the factory set.
                                                    request.ReadWriteTimeout = timeoutMilliseconds;

                                                    // A concrete ServiceClient is called with
                                                    // throwOnError false, so 4xx and 5xx responses come
                                                    // back to the retry loop instead of throwing from
                                                    // PostRequest; other IServiceClient implementations
                                                    // go through their public method.
                                                    var concreteClient = client as ServiceClient;
                                                    return concreteClient != null
                                                        ? await concreteClient.ExecuteTaskAsync(request, throwOnError: false)
                                                        : await client.ExecuteTaskAsync(request);
                                                }, retryLimit, timeoutMilliseconds);
        }

        public Task<IRestResponse<T>> ExecuteAsync<T>(IServiceClient client, Func<IRestRequest> requestFactory, int retryLimit = RetryTimeoutConstants.RetryCount, int timeoutMilliseconds = RetryTimeoutConstants.TimeoutMilliseconds)
        {
            return InternalExecuteAsync(client, async () =>
                                                {
                                                    var request = requestFactory?.Invoke();

                                                    if (request == null)
                                                    {
                                                        throw new ArgumentException("Rest request factory returned null request.");
                                                    }

                                                    request.ReadWriteTimeout = timeoutMilliseconds;

                                                    var concreteClient = client as ServiceClient;
                                                    return concreteClient != null
                                                        ? await concreteClient.ExecuteTaskAsync<T>(request, throwOnError: false)
                                                        : await client.ExecuteTaskAsync<T>(request);
                                                }, retryLimit, timeoutMilliseconds);
        }

        public Task<IRestResponse> ExecuteAsync(IRestClient client, Func<IRestRequest> requestFactory, int retryLimit = RetryTimeoutConstants.RetryCount, int timeoutMilliseconds = RetryTimeoutConstants.TimeoutMilliseconds)
        {
            return InternalExecuteAsync(client, async () =>
                                                {
                                                    var request = requestFactory?.Invoke();

                                                    if (request == null)
                                                    {
                                                        throw new ArgumentException("Rest request factory returned null request.");
                                                    }

                                                    request.ReadWriteTimeout = timeoutMilliseconds;

                                                    // A plain IRestClient has no throw-on-error path, so
                                                    // the response goes straight back to the loop for
                                                    // checking.
                                                    return await client.ExecuteTaskAsync(request);
                                                }, retryLimit, timeoutMilliseconds);
        }

        public Task<IRestResponse<T>> ExecuteAsync<T>(IRestClient client, Func<IRestRequest> requestFactory, int retryLimit = RetryTimeoutConstants.RetryCount, int timeoutMilliseconds = RetryTimeoutConstants.TimeoutMilliseconds)
        {
            return InternalExecuteAsync(client, async () =>
                                                {
                                                    var request = requestFactory?.Invoke();

                                                    if (request == null)
                                                    {
                                                        throw new ArgumentException("Rest request factory returned null request.");
                                                    }

                                                    request.ReadWriteTimeout = timeoutMilliseconds;

                                                    return await client.ExecuteTaskAsync<T>(request);
                                                }, retryLimit, timeoutMilliseconds);
        }

        internal async Task<TResponse> InternalExecuteAsync<TResponse>(object client, Func<Task<TResponse>> responseFactory, int retryLimit = RetryTimeoutConstants.RetryCount, int timeoutMilliseconds = RetryTimeoutConstants.TimeoutMilliseconds) where TResponse : IRestResponse
        {
            // Starts at -1 so that the first retriable response brings it to 0, the index passed
            // to the backoff. With retryLimit 3, retriable responses 1 to 3 are followed by waits
            // for indexes 0, 1 and 2, and a fourth retriable response throws, so at most four
            // requests are sent. With retryLimit 0, the first retriable response throws.
            int retry = -1;
            TResponse response;
            do
            {
                response = await responseFactory();

                // The loop continues only while the warning check says to retry; any other
                // response leaves the loop, even one that may still count as an error.
                if (!await _checkResponseWarning.CheckCondition(response))
                {
                    break;
                }

                retry++;

                // The last retriable response throws without a further wait; only a ServiceClient
                // supplies a service name, so other clients get the plain exception with a null
                // inner API exception.
                if (retry >= retryLimit)
                {
                    if (client is ServiceClient serviceClient)
                    {
                        throw new RetryLimitReachedApiException(serviceClient.ClientName, retryLimit, response, DorvaniaApiExceptionBuilder.Create(serviceClient.ClientName, response, CorrelatorSharp.ActivityScope.Current?.Id));
                    }
                    else
                    {
                        throw new RetryLimitReachedException(retryLimit, response, null);
                    }
                }

                // Wait returns a pair: its first item goes to the reporter, and its second is the
                // task that ends the backoff, so reporting and waiting run side by side.
                var waitTask = _waitForBackoffAction.Wait(response, retry);
                var reportTask = _reportWarningAction.Report(response, waitTask.Item1);

                // Both must finish before the next attempt; a fault in either task propagates out
                // of the loop.
                await Task.WhenAll(reportTask, waitTask.Item2);
            } while (true);

            // The error check runs once, on the response that ended the loop. Here retry is -1
            // when the first response passed the warning check; otherwise it is the number of
            // waits taken minus one.
            if (await _checkResponseError.CheckCondition(response))
            {
                if (client is ServiceClient serviceClient)
                {
                    throw new RetryFailedApiException(retry, retryLimit, serviceClient.ClientName, response, DorvaniaApiExceptionBuilder.Create(serviceClient.ClientName, response, CorrelatorSharp.ActivityScope.Current?.Id));
                }
                else
                {
                    throw new RetryFailedException(retry, retryLimit, response, null);
                }
            }

            // A response that passes both checks is returned as is, whatever its status code.
            return response;
        }
    }
}
