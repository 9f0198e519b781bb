namespace Dorvania.Infrastructure.ServiceClient.Retry.Checking
{
    using System.Net;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    using RestSharp;

    /// <summary>
    /// Warning checker for transient warnings
    /// </summary>
    public class TransientErrorResponseCheck : ICheckResponseWarning
    {
        /// <summary>
        /// Singleton instance of TransientErrorResponseCheck
        /// </summary>
        public static readonly ICheckResponseWarning Instance = new TransientErrorResponseCheck();

        /// <summary>
        /// Only these exact codes are retried; other 5xx codes such as 500 count as not transient.
        /// </summary>
        private static readonly HashSet<HttpStatusCode> TransientErrors = new HashSet<HttpStatusCode>()
        {
            HttpStatusCode.RequestTimeout,
            HttpStatusCode.BadGateway,
            HttpStatusCode.ServiceUnavailable,
            HttpStatusCode.GatewayTimeout,
            (HttpStatusCode)429, // aka. TOO_MANY_REQUESTS
            (HttpStatusCode)423, // aka. LOCKED
            (HttpStatusCode)444 // aka. CONNECTION_CLOSED_WITHOUT_RESPONSE
        };

        /// <summary>
        /// Checks the response for transient errors
        /// </summary>
        /// <param name="response">The response to check</param>
        /// <returns>An indicator that the response contains transient warnings</returns>
        public Task<bool> CheckCondition(IRestResponse response)
        {
            return Task.FromResult(TransientErrors.Contains(response.StatusCode));
        }
    }
}
