namespace Dorvania.Infrastructure.ServiceClient.Retry.Checking
{
    using System.Net;
    using System.Threading.Tasks;

    using RestSharp;

    /// <summary>
    /// Warning checker for rate limited warnings
    /// </summary>
    public class RateLimitedResponseCheck : ICheckResponseWarning
    {
        /// <summary>
        /// Singleton instance of RateLimitedResponseCheck
        /// </summary>
        public static readonly ICheckResponseWarning Instance = new RateLimitedResponseCheck();

        /// <summary>
        /// Checks for an HTTP 503 whose body reports an OAuth problem ("exceeded" or "signature_invalid"), or HTTP 429
        /// </summary>
        /// <param name="response">The response to check</param>
        /// <returns>An indicator that the response contains rate limiting warnings</returns>
        public Task<bool> CheckCondition(IRestResponse response)
        {
            const string rateLimitOauthResponse = "oauth_problem";
            // A 503 counts only when the body holds the OAuth marker and one of the two keywords;
            // a 429 counts on its status alone. Content must not be null when the status is 503.
            return Task.FromResult((response.StatusCode == HttpStatusCode.ServiceUnavailable &&
                                    response.Content.Contains(rateLimitOauthResponse) &&
                                    (response.Content.Contains("exceeded") || response.Content.Contains("signature_invalid"))) ||
                                   (int)response.StatusCode == 429);
        }
    }
}
