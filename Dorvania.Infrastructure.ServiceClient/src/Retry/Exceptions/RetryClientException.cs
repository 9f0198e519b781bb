namespace Dorvania.Infrastructure.ServiceClient.Retry.Exceptions
{
    using System;

    using Dorvania.Infrastructure.Exceptions;

    using CorrelatorSharp;

    using RestSharp;

    /// <summary>
    /// Base Retry error exception class
    /// </summary>
    [Serializable]
    public class RetryClientException : DorvaniaException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RetryClientException"/> class.
        /// </summary>
        /// <param name="message">An error message</param>
        /// <param name="response">The error response</param>
        /// <param name="inner">The <see cref="DorvaniaApiException"/></param>
        public RetryClientException(string message, IRestResponse response, DorvaniaApiException inner)
            : base(message, (int) response.StatusCode, inner)
        {
        }
    }

    /// <summary>
    /// Base Retry error exception class
    /// </summary>
    [Serializable]
    public class RetryServiceClientException : DorvaniaApiException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RetryServiceClientException"/> class.
        /// </summary>
        /// <param name="serviceName">The name of the service</param>
        /// <param name="message">An error message</param>
        /// <param name="response">The error response</param>
        /// <param name="inner">The <see cref="DorvaniaApiException"/></param>
        public RetryServiceClientException(string serviceName, string message, IRestResponse response, DorvaniaApiException inner)
            : base(new DorvaniaErrorMessage((int) response.StatusCode, serviceName, message, ActivityScope.Current?.Id, inner?.ErrorMessage, null))
        {
        }
    }
}
