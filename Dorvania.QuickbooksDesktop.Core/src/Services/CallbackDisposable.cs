/*
 * Turns a callback into an IDisposable that runs the callback at most once. Create returns a
 * private subclass that holds either a plain Action or an Action<T> together with its argument.
 * The base Dispose drives a lock-free state machine from live to disposing to disposed, or to
 * failed when the callback throws. The private constructor means only the nested subclasses can
 * derive from this class.
 */
using System;
using System.Threading;

namespace Dorvania.QuickbooksDesktop.Core.Services
{
    public abstract class CallbackDisposable : IDisposable
    {
        private class Argless : CallbackDisposable
        {
            private readonly Action _action;

            public Argless(Action action)
            {
                _action = action;
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing)
                {
                    _action();
                }
            }
        }

        private class Argful<T> : CallbackDisposable
        {
            private readonly T _arg;
            private readonly Action<T> _action;

            public Argful(T arg, Action<T> action)
            {
                _action = action;
                _arg = arg;
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing)
                {
                    _action(_arg);
                }
            }
        }

        private const int STATE_LIVE = 0;
        private const int STATE_DISPOSING = 1;
        private const int STATE_DISPOSED = 2;
        private const int STATE_FAILED = 3;

        private int _state;

        public static IDisposable Create(Action onDispose)
        {
            return new Argless(onDispose ?? throw new ArgumentNullException(nameof(onDispose)));
        }

        public static IDisposable Create<T>(T arg, Action<T> onDispose)
        {
            return new Argful<T>(arg, onDispose ?? throw new ArgumentNullException(nameof(onDispose)));
        }

        /// <summary>
        /// The instance argument only lets the compiler infer T; the exception is named after T's
        /// full type name.
        /// </summary>
        public static void ThrowObjectDisposed<T>(T instance = default)
        {
            throw new ObjectDisposedException(typeof(T).FullName);
        }

        private CallbackDisposable() { }

        public bool IsDisposed => State == STATE_DISPOSED;
        public bool IsFailed => State == STATE_FAILED;

        /// <summary>
        /// Atomic read: the comparand int.MinValue never equals a state value, so CompareExchange
        /// changes nothing and just returns the current state.
        /// </summary>
        private int State => Interlocked.CompareExchange(ref _state, _state, int.MinValue);

        public void Dispose()
        {
            // Only the caller that moves the state from live to disposing runs the callback;
            // concurrent or repeated calls find another state and return at once.
            if (Interlocked.CompareExchange(ref _state, STATE_DISPOSING, STATE_LIVE) == STATE_LIVE)
            {
                try
                {
                    Dispose(true);
                    Interlocked.Exchange(ref _state, STATE_DISPOSED);
                }
                catch
                {
                    // A throwing callback leaves the state failed, so IsFailed becomes true and a
                    // later Dispose does not run the callback again.
                    Interlocked.CompareExchange(ref _state, STATE_FAILED, STATE_DISPOSING);
                    throw;
                }
            }
        }

        protected abstract void Dispose(bool disposing);
    }
}
