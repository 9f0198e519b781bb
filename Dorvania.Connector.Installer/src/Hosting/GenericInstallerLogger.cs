/*
 * Generic form of InstallerLogger, so the open generic ILogger<> registration resolves to a logger
 * that uses the same company id defaulting.
 */
using Dorvania.Connector.Logging;
using Dorvania.Connector.Logging.FileLogging;
using Dorvania.Connector.Logging.ServiceLogging;

namespace Dorvania.Connector.Installer.Hosting
{
    public class InstallerLogger<T> : InstallerLogger, ILogger<T>
    {
        public InstallerLogger(LoggerControl control, IServerLogClient serverLogClient, ILocalLogger fileLogger)
            : base(control, serverLogClient, fileLogger)
        {
            
        }
    }
}
