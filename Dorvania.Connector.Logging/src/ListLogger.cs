/*
 * Keeps every logged entry in memory in call order, with no copying or filtering. The non-generic
 * ListLogger fixes T to object.
 */
using System.Collections.Generic;

namespace Dorvania.Connector.Logging
{
    public class ListLogger<T> : ILogger<T>
    {
        public IList<LogEntry> LogEntries { get; } = new List<LogEntry>();

        public void Log(LogEntry logEntry)
        {
            LogEntries.Add(logEntry);
        }
    }

    public sealed class ListLogger : ListLogger<object>
    {
    }
}
