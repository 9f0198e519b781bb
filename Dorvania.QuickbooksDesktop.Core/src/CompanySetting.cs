/*
 * Keys naming the per-company values that ICompanySettingsProvider.GetSetting reads.
 */
namespace Dorvania.QuickbooksDesktop.Core
{
    public enum CompanySetting
    {
        DataFileLocation,
        CompanyName,
        CompanyId,
        ClientName,
        Install,
        ApplicationName,
        ApplicationId,
        Region,
        ClientId
    }
}
