/*
 * Lets a sequence be enumerated many times while reading the source only once. CacheEnumeration
 * returns a LazyList that first replays the items it has already cached and then advances a single
 * shared source enumerator, adding each new item to the cache.
 */
using System.Collections;
using System.Collections.Generic;

namespace Dorvania.QuickbooksDesktop.Core
{
    public static class IEnumerableExtensions
    {
        // Cache a non repeatable enumerable (e.g. the return IEnumerable<T> of Directory.EnumerateFiles)
        // so that when it's enumerated it can then be enumerated again
        public static IEnumerable<T> CacheEnumeration<T>(this IEnumerable<T> source)
        {
            return new LazyList<T>(source);
        }

        private class LazyList<T> : IEnumerable<T>
        {
            private readonly IEnumerator<T> _sourceEnumerator;
            private bool _enumerationComplete;
            private readonly List<T> _cached = new List<T>();

            /// <summary>
            /// The source enumerator is obtained at construction, but no item is read until the
            /// first enumeration.
            /// </summary>
            public LazyList(IEnumerable<T> source) => _sourceEnumerator = source.GetEnumerator();

            public IEnumerator<T> GetEnumerator()
            {
                foreach (var item in _cached)
                {
                    yield return item;
                }

                // A partial enumeration leaves the shared enumerator mid-sequence, so the next
                // enumeration replays the cache and then continues from that point.
                if (!_enumerationComplete)
                {
                    while (_sourceEnumerator.MoveNext())
                    {
                        var current = _sourceEnumerator.Current;
                        _cached.Add(current);
                        yield return current;
                    }

                    _enumerationComplete = true;
                }
            }
            
            IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        }
    }
}
