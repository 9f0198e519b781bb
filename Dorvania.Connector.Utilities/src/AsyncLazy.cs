using System;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;

namespace Dorvania.Connector.Utilities
{
    /// <summary>
    /// A static factory for the <see cref="AsyncLazy{T}"/> 
    /// </summary>
    public static class AsyncLazy
    {
        /// <summary>
        /// Creates a new instance of AsyncLazy using the provided factory.
        /// <para/>
        /// Generated task in factory is expected to cooperate with provided cancellation token
        /// and gracefully terminate operation when token is cancelled.
        /// </summary>
        /// <typeparam name="T">Result of incapsulated operation</typeparam>
        /// <param name="factory">Operation factory</param>
        /// <returns>Instance of lazy task incapsulator</returns>
        public static AsyncLazy<T> Create<T>(Func<CancellationToken, Task<T>> factory)
        {
            return new AsyncLazy<T>(factory);
        }

        /// <summary>
        /// Creates a new instance of AsyncLazy using the provided factory.
        /// <para/>
        /// Generated task in factory is ignore using provided cancellation token
        /// and could be terminated only by using separately provided cancellation token in target method.
        /// </summary>
        /// <typeparam name="T">Result of incapsulated operation</typeparam>
        /// <param name="factory">Operation factory</param>
        /// <returns>Instance of lazy task incapsulator</returns>
        public static AsyncLazy<T> Create<T>(Func<Task<T>> factory)
        {
            // The token is ignored, so the operation can only be abandoned by the waiter, never
            // stopped.
            return new AsyncLazy<T>(_ => factory());
        }

        /// <summary>
        /// Creates a new instance of AsyncLazy using the provided already generated task.
        /// <para/>
        /// Provided task should support value caching.
        /// <see cref="Task{TResult}"/> and <see cref="ValueTask{TResult}"/> are good examples.
        /// </summary>
        /// <typeparam name="T">Result of incapsulated operation</typeparam>
        /// <param name="runningTask">Operation task</param>
        /// <returns>Instance of lazy task incapsulator</returns>
        public static AsyncLazy<T> CreateFromTask<T>(Task<T> runningTask)
        {
            // Every call returns the same task, so a reset re-awaits that task instead of running
            // work again.
            return new AsyncLazy<T>(_ => runningTask);
        }
    }

    /// <summary>
    /// Lazy loading decorator for an asynchronous operation that could return error.
    /// <para/>
    /// Supports asynchronous task factory that accept a <see cref="CancellationToken"/> and an asynchronous task generator aware of accepted cancellation.
    /// Protects it against race on creation and provides correct value for all awaiters.
    /// <para/>
    /// If generator produce a task that faults with an exception is will be catch and re-thrown for every call to <see cref="GetValueAsync"/>.
    /// </summary>
    /// <typeparam name="T">Result of incapsulated operation</typeparam>
    public sealed class AsyncLazy<T> : IDisposable
    {
        private readonly Func<CancellationToken, Task<T>> _factory;
        /// <summary>
        /// Single-entry gate: only one caller runs the factory, and resets wait for it to finish.
        /// </summary>
        private readonly SemaphoreSlim _semaphore = new SemaphoreSlim(1, 1);
        private readonly CancellationTokenSource _cancelOnDisposeSource = new CancellationTokenSource();

        private ExceptionDispatchInfo _cachedException = null;
        [System.Diagnostics.CodeAnalysis.AllowNull]
        private T _cachedValue = default;

        /// <summary>
        /// Creates a new instance of the <see cref="AsyncLazy{T}"/> class with the provided task factory.
        /// </summary>
        /// <param name="factory">A factory method for creation of lazy asynchronous operation that honors cancellation token</param>
        public AsyncLazy(Func<CancellationToken, Task<T>> factory)
        {
            _factory = factory;
            _cachedValue = default;
        }

        /// <summary>
        /// Gets an indication whether this class's <see cref="GetValueAsync"/> method has been invoked and the generated task on completion has cached value.
        /// <para/>
        /// Once cached, when called subsequently <see cref="GetValueAsync"/> will complete synchronously.
        /// <para/>
        /// An indication on whether the generated task completed only with error can be determined via calling <see cref="TryGetValueIfCreated"/> method, which would return <see langword="false"/>.
        /// </summary>
        public AsyncLazyState State { get; set; }

        /// <summary>
        /// Gets stored value or generate a new one form incapsulated async task factory and return it.
        /// If the factory operation task fails, exception will be stored and rethrown for every call.
        /// Client can call methods in this class reset the instance and thus discard stored exception. 
        /// </summary>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>Generated result</returns>

        /// <exception cref="OperationCanceledException">Operation was canceled while generating or awaiting value</exception>
        /// <exception cref="ObjectDisposedException">Class was disposed before a value was resolved</exception>
        public async ValueTask<T> GetValueAsync(CancellationToken cancellationToken = default)
        {
            switch (State)
            {
                case AsyncLazyState.Cached:
                    // Read without the semaphore; a concurrent reset can make this return a value
                    // that was just disposed.
                    return _cachedValue;
                case AsyncLazyState.Error:
                    // If the state is Error but no exception was stored, execution falls through
                    // to the invalid-state exception.
                    _cachedException?.Throw();
                    break;
                case AsyncLazyState.Initial:
                case AsyncLazyState.Running:
                    // Running falls through to waiting for the semaphore, so late callers wait for
                    // the first result instead of starting another.
                    return await GenerateOrWait(cancellationToken);
            }

            throw new InvalidOperationException("AsyncLazy reached invalid state");
        }

        /// <summary>
        /// A function that allows consumer to inspect the state of task and check if it completed successfully.
        /// </summary>
        /// <remarks>
        /// A side effect of this method that does not return a value is that if generated operation exit with an error
        /// it will be rethrown.
        /// </remarks>
        /// <param name="value">A result of successfully complete task</param>
        /// <returns><see langword="true"/> if task exited without error and an i<paramref name="value"/> is set; <see langword="false"/> otherwise.</returns>
        public bool TryGetValueIfCreated([System.Diagnostics.CodeAnalysis.MaybeNull] out T value)
        {
            switch (State)
            {
                case AsyncLazyState.Cached:
                    value = _cachedValue;
                    return true;
                case AsyncLazyState.Error:
                    _cachedException?.Throw();
                    break;
                case AsyncLazyState.Initial:
                case AsyncLazyState.Running:
                    value = default;
                    return false;
            }

            throw new InvalidOperationException("AsyncLazy reached invalid state");
        }

        /// <summary>
        /// Discards cached state and reset this class to its initial value.
        /// <para/>
        /// If cached result implements <see cref="IDisposable"/> dispose will be called on it.
        /// </summary>
        public void Reset()
        {
            T oldValue;
            // Blocks the calling thread until any running factory finishes.
            using (_semaphore.TakeOne())
            {
                ResetInternal(out oldValue);
            }

            (oldValue as IDisposable)?.Dispose();
        }

        /// <summary>
        /// Discards cached state and reset this class to its initial value.
        /// <para/>
        /// If cached result implements <see cref="IDisposable"/> dispose will be called on it.
        /// </summary>
        public async Task ResetAsync()
        {
            T oldValue;
            using (await _semaphore.TakeOneAsync())
            {
                ResetInternal(out oldValue);
            }

            (oldValue as IDisposable)?.Dispose();
        }

        private void ResetInternal([System.Diagnostics.CodeAnalysis.MaybeNull] out T oldValue)
        {
            // The cached value is not cleared, so a later reader in Cached state would see it only
            // if state changed again; here State is set to Initial instead.
            oldValue = _cachedValue;
            _cachedException = null;
            State = AsyncLazyState.Initial;
        }

        private async Task<T> GenerateOrWait(CancellationToken cancellationToken)
        {
            using CancellationTokenSource combinedTokenSource = CancellationTokenSource.CreateLinkedTokenSource(_cancelOnDisposeSource.Token, cancellationToken);
            CancellationToken combinedToken = combinedTokenSource.Token;

            // Waiting on the semaphore is also cancelled by Dispose, through the linked token.
            using (await _semaphore.TakeOneAsync(combinedToken))
            {
                try
                {
                    // A waiter that enters after the first caller finished sees Cached or Error
                    // and skips the factory.
                    if (State == AsyncLazyState.Initial)
                    {
                        State = AsyncLazyState.Running;
                        // Task.Run keeps a synchronous factory prefix off the caller's thread; the
                        // token only stops a task not yet started.
                        _cachedValue = await Task.Run(() => _factory(combinedToken), combinedToken);
                        State = AsyncLazyState.Cached;
                    }
                }
                catch (Exception ex)
                {
                    // Cancellation is cached as an error too, so later callers get the same
                    // OperationCanceledException until Reset.
                    _cachedException = ExceptionDispatchInfo.Capture(ex);
                    State = AsyncLazyState.Error;
                }
            }

            // Rethrown outside the semaphore with the original stack trace preserved.
            _cachedException?.Throw();
            return _cachedValue;
        }

        public void Dispose()
        {
            // Cancels in-progress waits and factory runs; the semaphore and token source
            // themselves are not disposed.
            _cancelOnDisposeSource.Cancel();

            if (_cachedValue is IDisposable disposable)
            {
                disposable.Dispose();
                _cachedValue = default;
            }
        }
    }
}
