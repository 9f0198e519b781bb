namespace Dorvania.Infrastructure.DataAccess.ServiceBus
{
    using System.Collections.Generic;

    /// <summary>
    /// A read-only collection of string key/value pairs where value is of a primitive type (and is serializable without additional converters).
    /// The property collection is intended to be serialized to message queues so to allow event subscriptions to be more efficiently
    /// filtered.
    /// </summary>
    public interface IEventPropertiesCollection : IReadOnlyCollection<KeyValuePair<string, string>>
    {
        /// <summary>
        /// Returns the same collection so calls can be chained.
        /// </summary>
        IEventPropertiesCollection Add(string key, string value);

        IEventPropertiesCollection AddRange(IEnumerable<KeyValuePair<string, string>> properties);

        bool TryGetValue(string key, out string value);
    }
}
