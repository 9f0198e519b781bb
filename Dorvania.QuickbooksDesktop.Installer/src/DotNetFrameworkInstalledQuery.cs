/*
 * Reads the Release value of the .NET Framework 4 Full setup key and reports whether it is at
 * least MinVersion.
 */
using Dorvania.Connector.Utilities.Registry;

namespace Dorvania.QuickbooksDesktop.Installer
{
    public class DotNetFrameworkInstalledQuery : IDotNetFrameworkInstalledQuery
    {
        private readonly IRegistryKeyManager _registryKeyManager;
        private const string SubKey =
            @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full";
        private const int MinVersion = 461808;


        public DotNetFrameworkInstalledQuery(IRegistryKeyManager registryKeyManager)
        {
            _registryKeyManager = registryKeyManager;
        }

        public bool Execute()
        {
            // A missing value gives null, and the lifted >= comparison with null is false, so
            // absence counts as not installed; a value of a non-int type makes the cast throw.
            var result = (int?) _registryKeyManager.GetValue(SubKey, "Release");
            return result >= MinVersion;
        }
    }
}
