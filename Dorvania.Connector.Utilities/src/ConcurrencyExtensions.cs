/*
 * Helpers for awaiting a task with an error callback and for holding a SemaphoreSlim slot as a
 * disposable handle, so a using block releases the slot on every exit path, as AsyncLazy does
 * around its creation step.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;

namespace Dorvania.Connector.Utilities
{
    public static class ConcurrencyExtensions
    {
        public static async Task HandleErrors(this Task t, Action<ExceptionDispatchInfo> handler)
        {
            try
            {
                await t.ConfigureAwait(false);
            }
            catch (Exception exception)
            {
                // Capturing the exception keeps its original stack trace, so the handler may
                // rethrow it with Throw() or swallow it; the generic overload instead returns the
                // handler's value as the task's result.
                ExceptionDispatchInfo capturedException = ExceptionDispatchInfo.Capture(exception);
                handler(capturedException);
            }
        }

        public static async Task<T> HandleErrors<T>(this Task<T> t, Func<ExceptionDispatchInfo, T> handler)
        {
            try
            {
                return await t.ConfigureAwait(false);
            }
            catch (Exception exception)
            {
                ExceptionDispatchInfo capturedException = ExceptionDispatchInfo.Capture(exception);
                return handler(capturedException);
            }
        }

        public static IDisposable TakeOne(this SemaphoreSlim semaphore)
        {
            semaphore.Wait();

            return Disposable.Create(semaphore, sem =>
            {
                sem.Release();
            });
        }

        public static async Task<IDisposable> TakeOneAsync(this SemaphoreSlim semaphore, CancellationToken cancellationToken = default)
        {
            await semaphore.WaitAsync(cancellationToken).ConfigureAwait(false);

            return Disposable.Create(semaphore, sem =>
            {
                sem.Release();
            });
        }

        /// <summary>
        /// Waits up to timeout_ms; when the slot is not taken the returned Disposable.Empty
        /// releases nothing, so callers can wrap either outcome in using and branch on taken.
        /// </summary>
        public static IDisposable TryTakeOne(this SemaphoreSlim semaphore, int timeout_ms, out bool taken)
        {
            taken = semaphore.Wait(timeout_ms);

            return taken
                ? Disposable.Create(semaphore, sem =>
                {
                    sem.Release();
                })
                : Disposable.Empty;
        }
    }
}
