/*
 * Carries only a Region string, unvalidated, so null passes through.
 */
namespace Dorvania.QuickbooksDesktop.Contract.Dorvania
{
    public class InstallerInformation
    {
        public string Region { get; set; }
    }
}
