namespace Dorvania.Infrastructure.ServiceClient.Retry.Checking
{
    using System.Net;
    using System.Threading.Tasks;

    using RestSharp;

    /// <summary>
    /// Checker for status code 400 and above
    /// </summary>
    public class FatalErrorResponseCheck : ICheckResponseError
    {
        /// <summary>
        /// Singleton instance of FatalErrorResponseCheck
        /// </summary>
        public static readonly ICheckResponseError Instance = new FatalErrorResponseCheck();

        /// <summary>
        /// Checks the response StatusCode is 400 or above
        /// </summary>
        /// <param name="response">The response to check</param>
        /// <returns>An indicator of an error status code</returns>
        public Task<bool> CheckCondition(IRestResponse response)
        {
            // Any 4xx or 5xx status counts as an error. A failed transport with status 0 does not.
            return Task.FromResult(response.StatusCode >= HttpStatusCode.BadRequest);
        }
    }

    /// <summary>
    /// Turns an ICheckResponseWarning into an ICheckResponseError
    /// </summary>
    public class WarningsAsErrors : ICheckResponseError
    {
        /// <summary>
        /// Wrapping only changes the interface type, so a warning check can be used where an error
        /// check is expected.
        /// </summary>
        private readonly ICheckResponseWarning _warning;

        /// <summary>
        /// Initializes a new instance of the <see cref="WarningsAsErrors"/> class.
        /// </summary>
        /// <param name="warning">The warning checker</param>
        public WarningsAsErrors(ICheckResponseWarning warning)
        {
            _warning = warning;
        }

        /// <summary>
        /// Checks the warning.
        /// </summary>
        /// <param name="response">The response to check</param>
        /// <returns>An indicator of an warning status code</returns>
        public Task<bool> CheckCondition(IRestResponse response)
        {
            // The result is passed through unchanged; only the interface seen by callers differs.
            return _warning.CheckCondition(response);
        }
    }

    /// <summary>
    /// Turns an ICheckResponseError into an ICheckResponseWarning
    /// </summary>
    public class ErrorsAsWarnings : ICheckResponseWarning
    {
        private readonly ICheckResponseError _error;

        /// <summary>
        /// Initializes a new instance of the <see cref="ErrorsAsWarnings"/> class.
        /// </summary>
        /// <param name="error">The error checker</param>
        public ErrorsAsWarnings(ICheckResponseError error)
        {
            _error = error;
        }

        /// <summary>
        /// Checks if the error.
        /// </summary>
        /// <param name="response">The response to check</param>
        /// <returns>An indicator of an error status code</returns>
        public Task<bool> CheckCondition(IRestResponse response)
        {
            // The result is passed through unchanged, letting an error check be combined or used
            // as a warning.
            return _error.CheckCondition(response);
        }
    }
}
