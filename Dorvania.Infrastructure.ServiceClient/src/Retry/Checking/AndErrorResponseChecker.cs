namespace Dorvania.Infrastructure.ServiceClient.Retry.Checking
{
    using System.Linq;
    using System.Threading.Tasks;

    using Dorvania.Infrastructure.Extensions;

    using RestSharp;

    /// <summary>
    /// Logical and condition for combining response checkers
    /// </summary>
    public class AndErrorResponseChecker : ICheckResponseError, ICheckResponseWarning
    {
        private readonly ICheckResponse _left;
        private readonly ICheckResponse _right;

        /// <summary>
        /// Initializes a new instance of the <see cref="AndErrorResponseChecker"/> class.
        /// </summary>
        /// <param name="left">The left hand side</param>
        /// <param name="right">The right hand side</param>
        public AndErrorResponseChecker(ICheckResponse left, ICheckResponse right)
        {
            _left = left;
            _right = right;
        }

        /// <summary>
        /// Check the response against both checkers using the logical and condition
        /// </summary>
        /// <param name="response">The response to check</param>
        /// <returns>Returns true if the response passes both checkers</returns>
        public async Task<bool> CheckCondition(IRestResponse response)
        {
            // Both checks are started before either is awaited, so both always run even when the
            // first result already decides the answer.
            var results = await new[] { _left.CheckCondition(response), _right.CheckCondition(response) }.WhenAll();

            // Starting from true, the result is true only if both checks return true.
            return results.Aggregate(true, (s, r) => s && r);
        }
    }
}
