namespace Dorvania.Infrastructure.ServiceClient.Retry.Backoff
{
    using System;
    using System.Threading.Tasks;

    using RestSharp;

    /// <summary>
    /// Adheres to <see cref="IWaitForBackoff"/> for rising prime backed off delays between requests
    /// </summary>
    public class RisingPrimesBackOff : IWaitForBackoff
    {
        /// <summary>
        /// Singleton instance of RisingPrimesBackOff
        /// </summary>
        public static readonly IWaitForBackoff Instance = new RisingPrimesBackOff();

        /// <summary>
        /// The table has 26 entries, so retryCount must stay in 0 to 25 or the lookup throws.
        /// </summary>
        private static readonly int[] WaitTimes =
        {
            2, 3, 5, 7, 11, 13, 17, 19, 23, 29, 31, 37, 41, 43, 47, 53, 59, 61, 67, 71, 73, 79, 83, 89, 97, 101
        };

        /// <summary>
        /// Backs off with an prime number["2", "3", "5", "7", "11", "13", "17", "19", "23", ...] delay based on a retry count (number of * 500)
        /// </summary>
        /// <param name="response">The response of the last call</param>
        /// <param name="retryCount">The count for the next retry</param>
        /// <returns>The delay time the task</returns>
        public Tuple<int, Task> Wait(IRestResponse response, int retryCount)
        {
            // Example: retry 0 waits 2 × 500 = 1000 ms, retry 2 waits 5 × 500 = 2500 ms.
            var time = WaitTimes[retryCount] * 500;
            // The delay is returned both as a number for reporting and as an unstarted-await task,
            // which begins counting as soon as it is created.
            return Tuple.Create(time, Task.Delay(time));
        }
    }
}
