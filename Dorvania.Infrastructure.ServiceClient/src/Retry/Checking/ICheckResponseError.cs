namespace Dorvania.Infrastructure.ServiceClient.Retry.Checking
{
    /// <summary>
    /// A check whose failing condition ends the retries with an error
    /// </summary>
    public interface ICheckResponseError : ICheckResponse
    {
    }
}
