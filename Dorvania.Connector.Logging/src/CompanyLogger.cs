/*
 * Wraps another logger so that any entry without a company id gets this wrapper's CompanyId before
 * the same entry object is passed on to the base logger.
 */
using System;

namespace Dorvania.Connector.Logging
{
    public class CompanyLogger : ICompanyLogger
    {
        private readonly ILogger _baseLogger;


        public CompanyLogger(ILogger baseLogger, Guid companyId)
        {
            _baseLogger = baseLogger;
            CompanyId = companyId;
        }

        public Guid CompanyId { get; }

        public void Log(LogEntry logEntry)
        {
            logEntry.CompanyId ??= CompanyId;
            _baseLogger.Log(logEntry);
        }
    }
}
