namespace Dorvania.Infrastructure.ServiceClient.Retry
{
    /// <summary>
    /// Constant values for retry
    /// </summary>
    public static class RetryTimeoutConstants
    {
        /// <summary>
        /// A limit on the number of retries a request can perform
        /// </summary>
        public const int RetryCount = 2;

        /// <summary>
        /// The maximum time for a request before retrying
        /// </summary>
        public const int TimeoutMilliseconds = 30000;
    }
}
