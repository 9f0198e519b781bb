#!/bin/sh
# Stand-in for the Windows machine state the installer steps read from the registry:
#   .NET Framework 4.8  HKLM\SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full  Release=528040
#                       (DotNetFrameworkInstalledQuery)
#   QuickBooks SDK      HKCR\CLSID\{22E885D7-FB0B-49E3-B905-CCA6BD526B52}
#                       (QuickbooksSdkInstalledQuery)
# Written through Microsoft.Win32.Registry under Mono (csharp -e), so it lands where
# Mono's emulated registry reads it (~/.mono/registry, /etc/mono/registry for HKLM).
# usage: machine-setup.sh [--without-sdk]   (--without-sdk removes the SDK key)
set -e
sdk=yes
case "$1" in
  "") ;;
  --without-sdk) sdk=no ;;
  *) echo "usage: $0 [--without-sdk]" >&2; exit 2 ;;
esac

csharp -e '
Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full", "Release", 528040, Microsoft.Win32.RegistryValueKind.DWord);
print("HKLM .NET Framework Release = " + Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full", "Release", null));
'

if [ "$sdk" = yes ]; then
  csharp -e '
Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(@"CLSID\{22E885D7-FB0B-49E3-B905-CCA6BD526B52}").Dispose();
print("HKCR SDK CLSID key present: " + (Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(@"CLSID\{22E885D7-FB0B-49E3-B905-CCA6BD526B52}") != null));
'
else
  csharp -e '
Microsoft.Win32.Registry.ClassesRoot.DeleteSubKeyTree(@"CLSID\{22E885D7-FB0B-49E3-B905-CCA6BD526B52}", false);
print("HKCR SDK CLSID key present: " + (Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(@"CLSID\{22E885D7-FB0B-49E3-B905-CCA6BD526B52}") != null));
'
fi
