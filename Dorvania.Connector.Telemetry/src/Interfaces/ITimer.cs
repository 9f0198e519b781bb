/*
 * Times a scope that ends when the returned object is disposed.
 */
using System;

namespace Dorvania.Connector.Telemetry.Interfaces
{
    public interface ITimer
    {
        IDisposable TimeInScope(out Func<TimeSpan> getElapsedTime);
    }
}
