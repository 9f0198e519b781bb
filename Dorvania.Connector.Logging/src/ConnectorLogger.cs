/*
 * Sends each log entry first to a local file logger and then to a server log client, after filling
 * in a default logger name. Exceptions from either sink are caught and kept in LastLoggerException
 * instead of being thrown. Because of this, a failed file write does not stop the server write,
 * and callers never see a sink failure.
 */
using Dorvania.Connector.Logging.FileLogging;
using Dorvania.Connector.Logging.ServiceLogging;
using System;

namespace Dorvania.Connector.Logging
{
    public class ConnectorLogger : ILogger
    {
        private readonly IServerLogClient _serverLogClient;
        private readonly ILocalLogger _fileLogger;
        private readonly string _loggerName;

        public ConnectorLogger(IServerLogClient serverLogClient, ILocalLogger fileLogger) :
            this(serverLogClient, fileLogger, null)
        {
        }

        public ConnectorLogger(IServerLogClient serverLogClient, ILocalLogger fileLogger, string loggerName)
        {
            _loggerName = loggerName;
            _serverLogClient = serverLogClient;
            _fileLogger = fileLogger;
        }

        /// <summary>
        /// Holds only the most recent sink exception. Nothing clears it, so a later successful call
        /// leaves the old value in place.
        /// </summary>
        public Exception LastLoggerException { get; private set; }

        public void Log(LogEntry logEntry)
        {
            SetDefaultValues(logEntry);
            WriteToFile(logEntry);
            WriteToServer(logEntry);
        }

        /// <summary>
        /// Uses the constructor's name only when the entry's LoggerName is null, empty or
        /// whitespace. This changes the caller's entry object itself.
        /// </summary>
        protected virtual void SetDefaultValues(LogEntry logEntry)
        {
            if (string.IsNullOrWhiteSpace(logEntry.LoggerName))
            {
                logEntry.LoggerName = _loggerName;
            }
        }

        private void WriteToFile(LogEntry logEntry)
        {
            try
            {
                // A null sink is skipped, so either sink may be omitted.
                _fileLogger?.Log(logEntry);
            }
            catch (Exception ex)
            {
                LastLoggerException = ex;
            }
        }

        private void WriteToServer(LogEntry logEntry)
        {
            try
            {
                _serverLogClient?.Log(logEntry);
            }
            catch (Exception ex)
            {
                LastLoggerException = ex;
            }
        }
    }
}
