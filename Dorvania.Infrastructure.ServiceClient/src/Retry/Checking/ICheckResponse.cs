namespace Dorvania.Infrastructure.ServiceClient.Retry.Checking
{
    using System.Threading.Tasks;

    using RestSharp;

    /// <summary>
    /// ICheckResponse interface for checking responses
    /// </summary>
    public interface ICheckResponse
    {
        /// <summary>
        /// Check a response satisfies a condition
        /// </summary>
        /// <param name="response">A response to check the condition on</param>
        /// <returns>This is an indication that the response failed a check condition</returns>
        Task<bool> CheckCondition(IRestResponse response);
    }
}
