using System;
using System.Collections.Generic;
using System.Threading;

namespace Dorvania.Connector.Utilities
{
    /// <summary>
    /// Factory for disposables whose action runs at most once.
    /// </summary>
    public static class Disposable
    {
        /// <summary>
        /// Each read creates a new instance.
        /// </summary>
        public static IDisposable Empty => Create(DoNothing);

        public static IDisposable Combine(params IDisposable[] disposables) =>
            DisposeAll(disposables);

        /// <summary>
        /// Returns a disposable that will call <paramref name="onDispose"/> when disposed
        /// </summary>
        /// <param name="onDispose">An action to execute when the returned disposable is disposed</param>
        /// <returns>A new IDisposable</returns>
        /// <exception cref="ArgumentNullException">If <paramref name="onDispose"/> is null</exception>
        public static IDisposable Create(Action onDispose) =>
            new Argless(onDispose ?? throw new ArgumentNullException(nameof(onDispose)));

        /// <summary>
        /// Returns a disposable that will invoke <paramref name="onDispose"/> with <paramref name="arg"/> when disposed
        /// </summary>
        /// <typeparam name="T">The type of <paramref name="arg"/>, usually inferred from the argument code</typeparam>
        /// <param name="arg">An argument to pass to <paramref name="onDispose"/> when disposed</param>
        /// <param name="onDispose">An action to execute when the returned disposable is disposed</param>
        /// <returns>A new IDisposable</returns>
        /// <exception cref="ArgumentNullException">If <paramref name="onDispose"/> is null</exception>
        public static IDisposable Create<T>(T arg, Action<T> onDispose) =>
            new Argful<T>(arg, onDispose ?? throw new ArgumentNullException(nameof(onDispose)));

        /// <summary>
        /// Returns a disposable that will dispose all of the <paramref name="disposables"/> when disposed
        /// </summary>
        /// <param name="disposables">Disposables</param>
        /// <returns>A new IDisposable over the disposables</returns>
        /// <remarks>Null entries in <paramref name="disposables"/> will not cause an error, but will be ignored</remarks>
        public static IDisposable DisposeAll(IEnumerable<IDisposable> disposables) =>
            Create(disposables, DisposeEach);

        /// <summary>
        /// Always throws. The instance argument is there only to infer T, and its value is never
        /// read.
        /// </summary>
        public static void ThrowObjectDisposed<T>(T instance = default(T)) =>
            throw new ObjectDisposedException(typeof(T).FullName);

        private static void DisposeEach(IEnumerable<IDisposable> disposables)
        {
            List<Exception> exceptions = null;

            // Null entries are skipped, and every entry is disposed even if an earlier one throws.
            foreach (var disposable in disposables)
            {
                try
                {
                    disposable?.Dispose();
                }
                catch (Exception e)
                {
                    exceptions = exceptions ?? new List<Exception>();

                    exceptions.Add(e);
                }
            }

            if (exceptions != null)
            {
                // All failures are thrown together after the loop, in the order they happened.
                throw new AggregateException(exceptions);
            }
        }

        private static void DoNothing()
        {
        }

        private class Argful<T> : Base
        {
            readonly Action<T> _action;
            readonly T _arg;

            public Argful(T arg, Action<T> action) =>
                (_action, _arg) = (action, arg);

            protected override void Dispose(bool disposing)
            {
                if (disposing)
                {
                    _action(_arg);
                }
            }
        }

        class Argless : Base
        {
            readonly Action _action;

            public Argless(Action action) =>
                _action = action;

            protected override void Dispose(bool disposing)
            {
                if (disposing)
                {
                    _action();
                }
            }
        }

        /// <summary>
        /// State moves from Live to Disposing, then to Disposed or Failed, and never returns to
        /// Live.
        /// </summary>
        abstract class Base : IDisposable
        {
            const int
                STATE_DISPOSED = 2,
                STATE_DISPOSING = 1,
                STATE_FAILED = 3,
                STATE_LIVE = 0;

            int _state;

            /// <summary>
            /// Sub-classes override this method to implement disposable logic
            /// </summary>
            /// <param name="disposing">True if being called from <see cref="System.IDisposable.Dispose"/></param>
            protected abstract void Dispose(bool disposing);

            protected Base() { }

            /// <summary>
            /// Returns true if <see cref="Dispose()"/> has completed successfully, false otherwise
            /// </summary>
            public bool IsDisposed => State == STATE_DISPOSED;

            /// <summary>
            /// Returns true if <see cref="Dispose()"/> has run and failed, false otherwise
            /// </summary>
            public bool IsFailed => State == STATE_FAILED;

            /// <summary>
            /// Atomic read. The comparand int.MinValue never equals a state, so the field is never
            /// written.
            /// </summary>
            int State => Interlocked.CompareExchange(ref _state, int.MinValue, int.MinValue);

            public void Dispose()
            {
                // Only the caller that wins the Live-to-Disposing swap runs the action. Concurrent
                // or later callers return at once, even while the action is still running.
                if (TrySetState(STATE_DISPOSING, ifCurrently: STATE_LIVE))
                {
                    try
                    {
                        Dispose(true);
                        TrySetState(STATE_DISPOSED, ifCurrently: STATE_DISPOSING);
                    }
                    catch
                    {
                        // Failed is final. Later Dispose calls neither retry nor throw.
                        TrySetState(STATE_FAILED, ifCurrently: STATE_DISPOSING);
                        throw;
                    }
                }
            }

            bool TrySetState(int state, int ifCurrently) =>
                Interlocked.CompareExchange(ref _state, state, ifCurrently) == ifCurrently;
        }
    }
}
