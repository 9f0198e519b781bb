/*
 * Wraps another logger so that entries without an operation id get this wrapper's OperationId. It
 * then forwards the same changed entry object to the base logger.
 */
using System;

namespace Dorvania.Connector.Logging
{
    public class OperationLogger : IOperationLogger
    {
        private readonly ILogger _baseLogger;


        public OperationLogger(ILogger baseLogger, Guid operationId)
        {
            _baseLogger = baseLogger;
            OperationId = operationId;
        }

        public Guid OperationId { get; }

        public void Log(LogEntry logEntry)
        {
            logEntry.OperationId ??= OperationId;
            _baseLogger.Log(logEntry);
        }
    }
}
