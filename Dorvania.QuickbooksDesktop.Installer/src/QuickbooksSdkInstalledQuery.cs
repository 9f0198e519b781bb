/*
 * Treats the SDK as installed when a fixed COM class id is registered under HKEY_CLASSES_ROOT,
 * checking the Wow6432Node branch before the plain CLSID branch.
 */
using System;
using Microsoft.Win32;

namespace Dorvania.QuickbooksDesktop.Installer
{
    public class QuickbooksSdkInstalledQuery : IQuickbooksSdkInstalledQuery
    {
        private readonly Guid _clsId = Guid.Parse("22E885D7-FB0B-49E3-B905-CCA6BD526B52");

        public bool Execute()
        {
            var idAsString = _clsId.ToString().ToUpper();

            using var rk = RegistryKey.OpenBaseKey(RegistryHive.ClassesRoot, RegistryView.Default);

            // The id is uppercased and wrapped in braces; a missing key gives null, so the second
            // lookup runs only when the first finds nothing.
            var subkey = rk.OpenSubKey($@"Wow6432Node\CLSID\{{{idAsString}}}")
                         ?? rk.OpenSubKey($@"CLSID\{{{idAsString}}}");

            if (subkey is null)
            {
                return false;
            }

            subkey.Dispose();
            return true;
        }
    }
}
