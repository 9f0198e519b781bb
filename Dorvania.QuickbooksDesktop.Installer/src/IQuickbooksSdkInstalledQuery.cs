/*
 * Reports whether the QuickBooks SDK is present on this machine.
 */
namespace Dorvania.QuickbooksDesktop.Installer
{
    public interface IQuickbooksSdkInstalledQuery
    {
        bool Execute();
    }
}
