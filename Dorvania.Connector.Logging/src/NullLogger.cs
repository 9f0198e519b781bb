/*
 * Do-nothing sinks. NullLogger can stand in for both the file logger and the server client of
 * ConnectorLogger, and NullLogger<T> discards entries for typed consumers.
 */
using Dorvania.Connector.Logging.FileLogging;
using Dorvania.Connector.Logging.ServiceLogging;

namespace Dorvania.Connector.Logging
{
    public sealed class NullLogger : ILocalLogger, IServerLogClient
    {
        public void Log(LogEntry logEntry)
        {
        }

        public void Dispose()
        {
        }
    }

    public sealed class NullLogger<T> : ILogger<T>
    {
        public void Log(LogEntry logEntry)
        {
        }

        /// <summary>
        /// Ignores the given instance and creates a new NullLogger&lt;T&gt; every time.
        /// </summary>
        public static implicit operator NullLogger<T>(NullLogger logger)
            => new NullLogger<T>();
    }
}
