/*
 * Holds one value of type T behind a private lock, so each read, write, read-modify-write and swap
 * happens as a single step that other threads cannot interleave with.
 */
namespace Dorvania.Connector.Utilities
{
    public class Atomic<T>
    {
        private readonly object _mutex = new object();

        [System.Diagnostics.CodeAnalysis.AllowNull]
        private T _value;

        public Atomic()
        {
        }

        public Atomic(T value)
        {
            this._value = value;
        }

        public T Get()
        {
            lock (_mutex)
            {
                return _value;
            }
        }

        public void Set(T newValue)
        {
            lock (_mutex)
            {
                _value = newValue;
            }
        }

        public T Mutate(AtomicMutator<T> mutate)
        {
            return Mutate(mutate, out T _);
        }

        public T Mutate(AtomicMutator<T> mutate, out T previousValue)
        {
            lock (_mutex)
            {
                previousValue = _value;
                // The mutator gets the current value by read-only reference and runs inside the
                // lock, so other callers wait until it returns; its result becomes the stored and
                // returned value, while previousValue keeps the old one.
                _value = mutate(in _value);
                return _value;
            }
        }

        public T Exchange(T newValue)
        {
            lock (_mutex)
            {
                T oldValue = _value;
                _value = newValue;
                return oldValue;
            }
        }
    }
}
