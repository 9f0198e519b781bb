namespace Dorvania.Infrastructure.ServiceClient.Retry.Checking
{
    using System.Linq;
    using System.Threading.Tasks;

    using Dorvania.Infrastructure.Extensions;

    using RestSharp;

    /// <summary>
    /// Logical or condition for combining response checkers
    /// </summary>
    public class OrErrorResponseChecker : ICheckResponseError, ICheckResponseWarning
    {
        private readonly ICheckResponse _left;
        private readonly ICheckResponse _right;

        /// <summary>
        /// Initializes a new instance of the <see cref="OrErrorResponseChecker"/> class.
        /// </summary>
        /// <param name="left">The left hand side</param>
        /// <param name="right">The right hand side</param>
        public OrErrorResponseChecker(ICheckResponse left, ICheckResponse right)
        {
            _left = left;
            _right = right;
        }

        /// <summary>
        /// Check the response against both checkers using the logical or condition
        /// </summary>
        /// <param name="response">The response to check</param>
        /// <returns>Returns true if the response passes either of the checkers</returns>
        public async Task<bool> CheckCondition(IRestResponse response)
        {
            // Both checks are started together and both always run; neither is skipped once the
            // other has answered.
            var results = await new[] { _left.CheckCondition(response), _right.CheckCondition(response) }.WhenAll();

            // Starting from false, the result is true if either check returns true.
            return results.Aggregate(false, (s, r) => s | r);
        }
    }
}
