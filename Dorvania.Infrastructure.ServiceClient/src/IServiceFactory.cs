namespace Dorvania.Infrastructure.ServiceClient
{
    /// <summary>
    /// The ServiceFactory interface
    /// </summary>
    public interface IServiceFactory
    {
        /// <summary>
        /// Creates a new instance of the ServiceClient
        /// </summary>
        /// <param name="serviceName">The service within the API layer</param>
        /// <param name="enableStopwatch">Enable timing of requests</param>
        /// <returns>IServiceClient</returns>
        IServiceClient GetClient(string serviceName, bool enableStopwatch = false);
    }
}
