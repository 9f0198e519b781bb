namespace Dorvania.Connector.Installer.Hosting
{
    /// <summary>
    /// Lets the log output move once the real base directory is known.
    /// </summary>
    public interface ILoggingConfiguration
    {
        void UpdateLogLocation(string newBaseDir);
    }
}
