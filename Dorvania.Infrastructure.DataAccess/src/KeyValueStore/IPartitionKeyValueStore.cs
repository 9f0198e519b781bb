using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Dorvania.Infrastructure.DataAccess.KeyValueStore
{
    /// <summary>
    /// A key value store for storage entities that do not require encryption supporting partitioning.
    /// </summary>
    public interface IPartitionKeyValueStore<T>
    {
        /// <summary>
        /// Get a value from a partition with a given key.
        /// </summary>
        Task<T> GetAsync(string partition, string key, CancellationToken cancellationToken = default);

        /// <summary>
        /// Insert or update a value based on the value of key and partition.
        /// </summary>
        Task<bool> SetAsync(string partition, string key, T value, CancellationToken cancellationToken = default);

        /// <summary>
        /// Deletes a value for a key in a given partition.
        /// </summary>
        Task<bool> DeleteAsync(string partition, string key, CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets all values in a partition
        /// </summary>
        Task<IEnumerable<T>> GetByPartitionAsync(string partitionKey, CancellationToken cancellationToken = default);
    }
}
