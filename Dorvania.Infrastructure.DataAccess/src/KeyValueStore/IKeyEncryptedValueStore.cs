using System;
using System.Threading;
using System.Threading.Tasks;

namespace Dorvania.Infrastructure.DataAccess.KeyValueStore
{
    /// <summary>
    /// An encrypted key value store for storage entities that require encryption.
    /// </summary>
    public interface IKeyEncryptedValueStore<T>
    {
        /// <summary>
        /// Gets a value from the store.
        /// </summary>
        Task<T> GetAsync(Guid encryptionKey, string entityKey, CancellationToken cancellationToken = default);

        /// <summary>
        /// Updates the store by inserting or updating a value by the key specified.
        /// </summary>
        Task<bool> SetAsync(Guid encryptionKey, string entityKey, T value, CancellationToken cancellationToken = default);

        /// <summary>
        /// Deletes a value from the backing key-value store by the key specified.
        /// </summary>
        Task<bool> DeleteAsync(string entityKey, CancellationToken cancellationToken = default);
    }
}
