namespace Dorvania.Infrastructure.ServiceClient.Retry.Exceptions
{
    using System;

    using RestSharp;

    using Dorvania.Infrastructure.Exceptions;

    /// <summary>
    /// Retry failed exception
    /// </summary>
    [Serializable]
    public class RetryFailedException : RetryClientException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RetryFailedException"/> class.
        /// </summary>
        /// <param name="retry">The current retry count</param>
        /// <param name="retryLimit">The retry limit</param>
        /// <param name="response">The error response</param>
        /// <param name="inner">The <see cref="DorvaniaApiException"/></param>
        public RetryFailedException(int retry, int retryLimit, IRestResponse response, DorvaniaApiException inner = null)
            : base($"Error: {response.StatusCode} on retry:{retry}/{retryLimit}", response, inner)
        {
        }
    }

    /// <summary>
    /// Retry failed exception
    /// </summary>
    [Serializable]
    public class RetryFailedApiException : RetryServiceClientException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RetryFailedApiException"/> class.
        /// </summary>
        /// <param name="retry">The current retry count</param>
        /// <param name="retryLimit">The retry limit</param>
        /// <param name="serviceName">The name of the service</param>
        /// <param name="response">The error response</param>
        /// <param name="inner">The <see cref="DorvaniaApiException"/></param>
        public RetryFailedApiException(int retry, int retryLimit, string serviceName, IRestResponse response, DorvaniaApiException inner = null)
            : base(serviceName, $"Error: {response.StatusCode} on retry:{retry}/{retryLimit}", response, inner)
        {
        }
    }
}
