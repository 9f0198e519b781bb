using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Dorvania.Infrastructure.Extensions
{
    /// <summary>
    /// Awaiting an instance continues the method on the current thread with no synchronisation
    /// context set, so later awaits in the method do not post back to the original context.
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
