namespace Dorvania.Infrastructure.ServiceClient.Retry.Exceptions
{
    using System;

    using RestSharp;

    using Dorvania.Infrastructure.Exceptions;

    /// <summary>
    /// Retry limit reached exception
    /// </summary>
    [Serializable]
    public class RetryLimitReachedException : RetryClientException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RetryLimitReachedException"/> class.
        /// </summary>
        /// <param name="retryLimit">The retry limit</param>
        /// <param name="response">The error response</param>
        /// <param name="inner">The <see cref="DorvaniaApiException"/></param>
        public RetryLimitReachedException(int retryLimit, IRestResponse response, DorvaniaApiException inner = null)
            : base($"Warning: Retry limit ({retryLimit}) reached.", response, inner)
        {
        }
    }

    /// <summary>
    /// Retry limit reached exception
    /// </summary>
    [Serializable]
    public class RetryLimitReachedApiException : RetryServiceClientException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RetryLimitReachedApiException"/> class.
        /// </summary>
        /// <param name="serviceName">The name of the service</param>
        /// <param name="retryLimit">The retry limit</param>
        /// <param name="response">The error response</param>
        /// <param name="inner">The <see cref="DorvaniaApiException"/></param>
        public RetryLimitReachedApiException(string serviceName, int retryLimit, IRestResponse response, DorvaniaApiException inner = null)
            : base(serviceName, $"Warning: Retry limit ({retryLimit}) reached.", response, inner)
        {
        }
    }
}
