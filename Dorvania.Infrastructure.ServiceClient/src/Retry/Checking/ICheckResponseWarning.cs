namespace Dorvania.Infrastructure.ServiceClient.Retry.Checking
{
    /// <summary>
    /// A check whose failing condition is reported and retried
    /// </summary>
    public interface ICheckResponseWarning : ICheckResponse
    {
    }
}
