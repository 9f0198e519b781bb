namespace Dorvania.Clients.Api.Contract
{
    /// <summary>
    /// Describes a sync job refresh event.
    /// </summary>
    public struct DatasetRefresh
    {
        /// <summary>
        /// The <see cref="Key"/> property is the cache Key
        /// </summary>
        public string Key { get; }

        /// <summary>
        /// The <see cref="HoursSinceLastSync"/> property is time in hours since last sync job.
        /// </summary>
        public double HoursSinceLastSync { get; }

        /// <summary>
        /// The <see cref="IsDue"/> property is whether a refresh is now due.
        /// </summary>
        public bool IsDue { get; }

        /// <summary>
        /// Initializes a new instance of <see cref="DatasetRefresh"/> struct.
        /// </summary>
        /// <param name="key">The cache key.</param>
        /// <param name="hoursSinceLastSync">Time in hours since last sync job.</param>
        /// <param name="isDue">A refresh is required.</param>
        public DatasetRefresh(string key, double hoursSinceLastSync, bool isDue)
        {
            // The struct is read-only after construction, so a changed due state needs a new
            // instance.
            Key = key;
            HoursSinceLastSync = hoursSinceLastSync;
            IsDue = isDue;
        }

        /// <summary>
        /// Create a <see cref="DatasetRefresh"/> that is due for refreshing.
        /// </summary>
        /// <param name="key">The cache key.</param>
        /// <param name="hoursSinceLastSync">Time in hours since last sync.</param>
        /// <returns>A <see cref="DatasetRefresh"/> object.</returns>
        public static DatasetRefresh Due(string key, double hoursSinceLastSync)
        {
            return new DatasetRefresh(key, hoursSinceLastSync, true);
        }

        /// <summary>
        /// Create a <see cref="DatasetRefresh"/> that does not require refreshing.
        /// </summary>
        /// <param name="key">The cache key.</param>
        /// <param name="hoursSinceLastSync">Time in hours since last sync job.</param>
        /// <returns>A <see cref="DatasetRefresh"/> object.</returns>
        public static DatasetRefresh NotDue(string key, double hoursSinceLastSync)
        {
            return new DatasetRefresh(key, hoursSinceLastSync, false);
        }
    }
}
