/*
 * Reads, writes and deletes registry values under the current user hive. Paths may be relative to
 * that hive or full paths that begin with a hive name.
 */
using Microsoft.Win32;
using System;

namespace Dorvania.Connector.Utilities.Registry
{
    public class RegistryKeyManager : IRegistryKeyManager
    {
        private static readonly RegistryKey BaseKey = Microsoft.Win32.Registry.CurrentUser;

        public void DeleteValue(string path, string valueName)
        {
            using (var key = BaseKey.OpenSubKey(path, true))
            {
                // A missing key makes the delete a no-op, but a missing value under an existing
                // key still makes DeleteValue throw.
                if (key == null)
                {
                    return;
                }
                key.DeleteValue(valueName);
            }
        }

        public object GetValue(string path, string valueName)
        {
            // Registry.GetValue needs a full hive path, so the path is converted first. It returns
            // null here when the key or the value is missing.
            return Microsoft.Win32.Registry.GetValue(GetAbsolutePath(path), valueName, null);
        }

        public void SetValue(string path, string valueName, string value)
        {
            Microsoft.Win32.Registry.SetValue(GetAbsolutePath(path), valueName, value);
        }

        private string GetAbsolutePath(string path)
        {
            // For example, Software\App or /Software\App becomes HKEY_CURRENT_USER\Software\App,
            // while HKEY_LOCAL_MACHINE\X passes through unchanged.
            if(!path.StartsWith("HKEY", StringComparison.InvariantCultureIgnoreCase))
            {
                return BaseKey.Name + "\\" + path.TrimStart('\\', '/');
            }
            return path;
        }
    }
}
