/*
 * Typed key for InstallContext custom values; lookups never use its name.
 */
namespace Dorvania.Connector.Installer
{
    public class InstallContextKey<T> : InstallContext.IInstallContextKey
    {
        public readonly string Name;
        public InstallContextKey(string name)
        {
            Name = name;
        }
    }
}
