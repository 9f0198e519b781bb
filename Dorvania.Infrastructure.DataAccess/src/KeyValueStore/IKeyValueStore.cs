using System.Threading;
using System.Threading.Tasks;

namespace Dorvania.Infrastructure.DataAccess.KeyValueStore
{
    /// <summary>
    /// A simple key value store for storage entities that do not require encryption.
    /// </summary>
    public interface IKeyValueStore<T>
    {
        /// <summary>
        /// Gets a value from the store.
        /// </summary>
        Task<T> GetAsync(string key, CancellationToken cancellationToken = default);

        /// <summary>
        /// Updates the store by inserting or updating a value by the key specified.
        /// </summary>
        Task<bool> SetAsync(string key, T value, CancellationToken cancellationToken = default);

        /// <summary>
        /// Deletes a value from the backing key-value store by the key specified.
        /// </summary>
        Task<bool> DeleteAsync(string key, CancellationToken cancellationToken = default);
    }
}
