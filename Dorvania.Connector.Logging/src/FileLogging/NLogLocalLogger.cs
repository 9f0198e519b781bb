/*
 * Turns a LogEntry into an NLog LogEventInfo and writes it through the given NLog logger. It
 * copies the level, logger name, message, timestamp, company id, unwrapped exception and data.
 */
using NLog;
using System;
using LogLevel = Dorvania.Connector.Logging.LogLevel;
using NLogLevel = NLog.LogLevel;

namespace Dorvania.Connector.Logging.FileLogging
{
    public class NLogLocalLogger : ILocalLogger
    {
        private readonly NLog.ILogger _logger;

        public NLogLocalLogger(NLog.ILogger logger)
        {
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
        }

        public void Log(LogEntry logEntry)
        {
            _logger.Log(BuildLogEventInfo(logEntry));
        }

        private static LogEventInfo BuildLogEventInfo(LogEntry entry)
        {
            // The timestamp is the entry's LocalTime converted to its UTC DateTime, so the zone
            // offset is dropped.
            LogEventInfo info = new LogEventInfo(MapLogLevel(entry.LogLevel), entry.LoggerName, entry.Message)
            {
                TimeStamp = entry.LocalTime.UtcDateTime
            };

            // A missing company id is stored as Guid.Empty, so every event carries a companyId
            // property.
            info.Properties["companyId"] = entry.CompanyId ?? Guid.Empty;

            ExceptionWrapper exceptionWrapper = entry.Exception;
            if (exceptionWrapper != null)
            {
                // The exception is set only when a wrapper exists, and GetException rebuilds the
                // Exception that NLog expects.
                info.Exception = exceptionWrapper.GetException();
            }

            object data = entry.Data;
            if (data != null)
            {
                info.Properties["data"] = data;
            }

            return info;
        }

        private static NLogLevel MapLogLevel(LogLevel logLevel)
        {
            // NLog's FromOrdinal throws for an ordinal outside its own levels, so any added enum
            // value must have an NLog counterpart.
            return NLogLevel.FromOrdinal((int)logLevel); //They are always in the same order on both sides
        }
    }
}
