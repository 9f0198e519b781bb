namespace Dorvania.Connector.Logging.FileLogging
{
    /// <summary>
    /// Writes log entries to the local machine.
    /// </summary>
    public interface ILocalLogger
    {
        void Log(LogEntry logEntry);
    }
}
