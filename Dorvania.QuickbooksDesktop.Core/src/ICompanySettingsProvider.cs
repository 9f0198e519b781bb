/*
 * Contract for stored per-company settings. It covers listing companies, reading values keyed by
 * CompanySetting, validating and removing companies, migrating to a multi-company settings file,
 * and filling settings from command options through the QuickBooks API client.
 */
using Dorvania.QuickbooksDesktop.Core.Clients;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dorvania.QuickbooksDesktop.Core
{
    public interface ICompanySettingsProvider
    {
        List<Guid> GetCompanies();

        string GetSetting(Guid companyId, CompanySetting setting);

        string GetSavedRegion(Guid companyId);

        bool IsMultiCompanySetup();

        void RemoveSettingsByCompanyId(Guid companyId);

        Guid MigrateToMultiCompanySettingsFile(out string message);

        void ValidateCompany(Guid companyId, string dataFileLocation, string region);

        /// <summary>
        /// Returns whether an incomplete company exists and passes its id out.
        /// </summary>
        bool TryGetFirstIncompleteCompany(out Guid companyId);
        
        bool TryValidationDataFileLocation(Guid companyId, string dataFileLocation);
        
        Task UpdateSettingsWithNewCompany(CommandOptions commandLineArgs, IQuickbooksApiClient quickbooksApiClient);

        Task EnsureClientIdsPresent(IQuickbooksApiClient quickbooksApiClient);
    }
}
