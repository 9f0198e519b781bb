/*
 * A ConnectorLogger whose default logger name is the full, namespace-qualified name of T.
 */
using Dorvania.Connector.Logging.ServiceLogging;

namespace Dorvania.Connector.Logging
{
    public class ConnectorLogger<T> : ConnectorLogger, ILogger<T>
    {
        public ConnectorLogger(IServerLogClient serverLogClient, FileLogging.ILocalLogger fileLogger) :
            base(serverLogClient, fileLogger, typeof(T).FullName)
        {
        }
    }
}
