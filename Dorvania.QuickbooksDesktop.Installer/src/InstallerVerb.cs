/*
 * Install is an alias of Default, both with value 0; Update is 1.
 */
namespace Dorvania.QuickbooksDesktop.Installer
{
    public enum InstallerVerb
    {
        Default,
        Install = Default,
        Update
    }
}
