/*
 * Reports whether the required .NET Framework version is present.
 */
namespace Dorvania.QuickbooksDesktop.Installer
{
    public interface IDotNetFrameworkInstalledQuery
    {
        bool Execute();
    }
}
