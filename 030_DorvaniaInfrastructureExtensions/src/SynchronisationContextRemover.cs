using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Dorvania.Infrastructure.Extensions
{
    /// <summary>
    /// Awaiting an instance continues the method on the thread pool, without the current
    /// synchronisation context.
    /// </summary>
    public readonly struct SynchronisationContextRemover : INotifyCompletion
    {
        public bool IsCompleted => SynchronizationContext.Current == null;

        public SynchronisationContextRemover GetAwaiter() => this;

        public void GetResult()
        {
        }

        public void OnCompleted(Action continuation)
        {
            var previous = SynchronizationContext.Current;
            try
            {
                SynchronizationContext.SetSynchronizationContext(null);
                continuation();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
            }
        }
    }
}
