using System.Security.AccessControl;

#nullable enable
namespace Dorvania.Connector.Utilities.Registry
{
    /// <summary>
    /// Raw registry value access by key path and value name.
    /// </summary>
    public interface IRegistryKeyManager
    {
        public void DeleteValue(string path, string valueName);
        public object? GetValue(string path, string valueName);
        public void SetValue(string path, string valueName, string value);
    }

    /// <summary>
    ///     powershell key = [Microsoft.Win32.Registry]::LocalMachine
    ///     Remember these are equialnt to docs for
    ///     <see cref="Microsoft.Win32.Registry.CurrentUser" /> and
    ///     <see cref="Microsoft.Win32.Registry.LocalMachine" />
    /// </summary>
    public enum RegistryType
    {
        /// <summary>
        /// Maps to the per-user registry hive.
        /// </summary>
        CurrentUser,
        /// <summary>
        /// Maps to the machine-wide registry hive.
        /// </summary>
        LocalMachine
    }
}
