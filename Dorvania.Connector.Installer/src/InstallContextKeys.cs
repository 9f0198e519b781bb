namespace Dorvania.Connector.Installer
{
    public partial class InstallContext
    {
        /// <summary>
        /// The key of a typed value that steps share through the context.
        /// </summary>
        public interface IInstallContextKey
        {
        }
    }
}
