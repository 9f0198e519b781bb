/*
 * Connector logger that stamps each log entry with the company id from the shared LoggerControl.
 */
using Dorvania.Connector.Logging;
using Dorvania.Connector.Logging.FileLogging;
using Dorvania.Connector.Logging.ServiceLogging;

namespace Dorvania.Connector.Installer.Hosting
{
    public class InstallerLogger : ConnectorLogger
    {
        private readonly LoggerControl _control;

        public InstallerLogger(LoggerControl control, IServerLogClient serverLogClient, ILocalLogger fileLogger)
            : base(serverLogClient, fileLogger)
        {
            _control = control;
        }

        public InstallerLogger(LoggerControl control, IServerLogClient serverLogClient, ILocalLogger fileLogger, string loggerName)
            : base(serverLogClient, fileLogger, loggerName)
        {
            _control = control;
        }

        protected override void SetDefaultValues(LogEntry logEntry)
        {
            base.SetDefaultValues(logEntry);
            // The base defaults are applied first. An id already on the entry, whether set by the
            // caller or the base, is kept, and the shared id fills it only when it is missing.
            if (!logEntry.CompanyId.HasValue)
            {
                logEntry.CompanyId = _control.CompanyId;
            }
        }
    }
}
