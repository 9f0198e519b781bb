/*
 * Holds string key/value properties for events in a dictionary that a seed supplies or that is
 * created fresh. Adds validate each key and return the same instance, so calls can be chained.
 * Reads cast the stored values back to string.
 */
namespace Dorvania.Infrastructure.DataAccess.ServiceBus
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// A mutable collection of string key/value pairs where value is of a primitive type (and is serializable without additional converters).
    /// The property collection is intended to be serialized to message queues so to allow event subscriptions to be more efficiently
    /// filtered.
    /// </summary>
    public sealed class EventPropertiesCollection : IEventPropertiesCollection
    {
        private readonly IDictionary<string, object> _properties;

        internal EventPropertiesCollection(EventPropertiesCollectionSeed seed)
        {
            // A non-null seed dictionary is used directly, not copied, so every Add writes into
            // the caller's dictionary.
            _properties = seed.Dictionary ?? new Dictionary<string, object>();
        }

        public int Count => _properties.Count;

        public IEventPropertiesCollection Add(string key, string value)
        {
            ValidateKey(key);
            // With a standard Dictionary, adding an existing key throws ArgumentException. A null
            // value is accepted.
            _properties.Add(key, value);

            return this;
        }

        public IEventPropertiesCollection AddRange(IEnumerable<KeyValuePair<string, string>> properties)
        {
            // Keys are validated one at a time, so pairs added before a failing key stay in the
            // collection.
            foreach (KeyValuePair<string, string> property in properties)
            {
                ValidateKey(property.Key);
                _properties.Add(property.Key, property.Value);
            }

            return this;
        }

        public bool TryGetValue(string key, out string value)
        {
            bool success = _properties.TryGetValue(key, out object v);
            // A stored value that is not a string gives null, while the method still returns true.
            value = v as string;

            return success;
        }

        public IEnumerator<KeyValuePair<string, string>> GetEnumerator()
        {
            foreach (KeyValuePair<string, object> kv in _properties)
            {
                // Non-string values, which can exist when the seed dictionary was prefilled,
                // enumerate as null.
                yield return new KeyValuePair<string, string>(kv.Key, kv.Value as string);
            }
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        private static void ValidateKey(string key)
        {
            if (string.IsNullOrWhiteSpace(key))
            {
                ThrowInvalidKey();
            }
        }

        private static void ThrowInvalidKey()
        {
            throw new ArgumentException("Key cannot be null or whitespace");
        }
    }

    /// <summary>
    /// Because this is a ref struct, the seed cannot be stored in fields or captured. Its
    /// Dictionary is internal, so it only carries a dictionary into the collection's constructor.
    /// </summary>
    public readonly ref struct EventPropertiesCollectionSeed
    {
        public EventPropertiesCollectionSeed(IDictionary<string, object> dictionary)
        {
            Dictionary = dictionary;
        }
        internal IDictionary<string, object> Dictionary { get; }
    }
}
