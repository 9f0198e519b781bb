/*
 * Timing helper for callers that need no elapsed-time delegate.
 */
using System;

namespace Dorvania.Connector.Telemetry.Interfaces
{
    public static class TimerExtensions
    {
        public static IDisposable TimeInScope(this ITimer timer)
        {
            return timer.TimeInScope(out _);
        }
    }
}
