using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Dorvania.Infrastructure.DataAccess.KeyValueStore
{
    /// <summary>
    /// An encrypted key value store for storage entities that require encryption supporting partitioning.
    /// </summary>
    public interface IPartitionKeyEncryptedValueStore<T>
    {
        /// <summary>
        /// Get a value from a partition with a given key.
        /// </summary>
        Task<T> GetAsync(Guid encryptionKey, string partition, string key, CancellationToken cancellationToken = default);

        /// <summary>
        /// Insert or update a value based on the value of key and partition.
        /// </summary>
        Task<bool> SetAsync(Guid encryptionKey, string partition, string key, T value, CancellationToken cancellationToken = default);

        /// <summary>
        /// Deletes a value for a key in a given partition.
        /// </summary>
        Task<bool> DeleteAsync(string partition, string key, CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets all values in a partition
        /// </summary>
        Task<IEnumerable<T>> GetByPartitionAsync(Guid encryptionKey, string partitionKey, CancellationToken cancellationToken = default);
    }
}
