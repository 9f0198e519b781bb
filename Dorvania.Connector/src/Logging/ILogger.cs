/*
 * Minimal logging contract that accepts one fully built entry per call.
 */
namespace Dorvania.Connector.Logging
{
    public interface ILogger
    {
        void Log(LogEntry logEntry);
    }
}
