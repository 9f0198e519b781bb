namespace Dorvania.Connector.Logging.ServiceLogging
{
    /// <summary>
    /// Sends log entries to the backend.
    /// </summary>
    public interface IServerLogClient
    {
        void Log(LogEntry logEntry);
    }
}
