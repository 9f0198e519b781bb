using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorvania.Connector.Logging;
using Dorvania.Connector.Utilities;
using Dorvania.Infrastructure.Extensions;
using Dorvania.QuickbooksDesktop.Contract.Api;
using Dorvania.QuickbooksDesktop.Core.Clients;
using Newtonsoft.Json;

namespace Dorvania.QuickbooksDesktop.Core
{
    /// <summary>
    /// Per-company settings are kept in one JSON file keyed by company Guid; each value is
    /// encrypted through ISecureSettings. Every read and write reloads the whole file.
    /// </summary>
    public sealed class CompanySettingsProvider : ICompanySettingsProvider
    {
        private readonly ILogger _logger;
        private readonly IPathService _pathService;
        private readonly ISecureSettings _secureSettings;
        private readonly string _settingsFile;

        public CompanySettingsProvider(IPathService pathService, ILogger logger, ISecureSettings secureSettings)
        {
            _pathService = pathService;
            _logger = logger;
            _secureSettings = secureSettings;
            _settingsFile = _pathService.CurrentPath("settings.json");
        }

        public List<Guid> GetCompanies()
        {
            return GetAllCompanySettings().Keys.ToList();
        }

        /// <summary>
        /// Allows the company to retrospectively pull the Client Id and place it in the company_id settings in all situations.
        /// This is for legacy support. It will only attempt to repair organisations that are already set up on the system.
        /// </summary>
        /// <param name="quickbooksApiClient">IQuickbooksApiClient</param>
        public async Task EnsureClientIdsPresent(IQuickbooksApiClient quickbooksApiClient)
        {
            try
            {
                var companies = GetCompanies();

                foreach (var company in companies)
                {
                    var clientId = GetSetting(company, CompanySetting.ClientId);

                    if (clientId == null)
                    {
                        var details = await quickbooksApiClient.GetCompanyDetailsAsync(company);
                        // If the details or client details are missing, this is null and ToString
                        // gives an empty string, which is still encrypted and stored.
                        var newClientId = details?.ClientDetails?.Id;

                        SetSetting(company, GetSettingName(CompanySetting.ClientId), newClientId.ToString());
                    }
                }
            }
            catch(Exception e)
            {
                // Any failure ends the loop, so companies after the failing one are left without a
                // client id.
                _logger.LogWarning($"An error ocurred trying to set client ids per company", e);
                //in case of failure, just move along - the client id will not be included in the payload of any request.
            }
        }

        public string GetSavedRegion(Guid companyId)
        {
            var savedRegion = GetSetting(companyId, CompanySetting.Region);
            
            // Backwards compatibility; default pre-setting format is "%region%"
            if (savedRegion?.Equals("%region%") == false)
            {
                return RegionHelper.GetRegion(savedRegion);
            }

            return null;
        }

        public string GetSetting(Guid companyId, CompanySetting setting)
        {
            var settingName = GetSettingName(setting);
            
            return GetSetting(companyId, settingName);
        }

        /// <summary>
        /// Checks whether more than one company is configured in the settings
        /// </summary>
        /// <returns>True if the settings hold more than one company</returns>
        public bool IsMultiCompanySetup()
        {
            return GetCompanies().Count > 1;
        }

        /// <summary>
        /// Takes the settings from the old format and migrates it to many organisations in the new format.
        /// If it fails, it will destroy the original settings file by overwriting what's there only after it has backed up the settings into the logs directory for debugging.
        /// </summary>
        public Guid MigrateToMultiCompanySettingsFile(out string message)
        {
            message = "";
            var addedCompanyId = new Guid();

            // try new format
            var newSettingsContent = new Dictionary<Guid, Dictionary<string, string>>();
            // backup or overwrite file
            var settingsFilePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Dorvania\\settings.json";
            // This path is built from the common application data folder, not from
            // IPathService.CurrentPath, so it can differ from the file the rest of this class
            // uses.
            if (_pathService.FileExists(settingsFilePath))
            {
                var oldSettingsContent = _pathService.ReadAllText(settingsFilePath);
                if (oldSettingsContent.IsNotNullOrWhiteSpace())
                {
                    // If the content already parses as the new per-company format, nothing is
                    // written and an empty Guid is returned.
                    try
                    {
                        newSettingsContent = JsonConvert.DeserializeObject<Dictionary<Guid, Dictionary<string, string>>>(oldSettingsContent);
                        return addedCompanyId;
                    }
                    catch (Exception) { }

                    try
                    {
                        var oldSettings = JsonConvert.DeserializeObject<Dictionary<string, string>>(oldSettingsContent);
                         // The old format is a flat map whose company id value is encrypted; a
                         // missing key or a value that is not a Guid falls to the catch below.
                         addedCompanyId = new Guid(_secureSettings.DecryptString(oldSettings["Dorvania.CompanyId"]));
                        newSettingsContent.Add(addedCompanyId, oldSettings);
                    }
                    catch (Exception e)
                    {
                        var backupFilePath =
                            Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) +
                            "\\Dorvania\\Logs\\settings_migrationbackup.json";
                        _pathService.WriteAllText(backupFilePath,
                            oldSettingsContent);

                        // On failure the raw content is copied to the backup file first, then the
                        // settings file is overwritten with the still-empty dictionary.
                        _pathService.WriteAllText(settingsFilePath,
                            JsonConvert.SerializeObject(newSettingsContent, Formatting.Indented));

                        message = $"Error migrating to the new settings format, settings overwritten. Old settings backed up. Exception: {e.Message}";
                        return addedCompanyId;
                    }
                }
            }
            else
            {
                return addedCompanyId;
            }

            _pathService.WriteAllText(settingsFilePath,
                JsonConvert.SerializeObject(newSettingsContent, Formatting.Indented));

            message = "Successfully migrated settings.";
            return addedCompanyId;

        }

        public void RemoveSettingsByCompanyId(Guid companyId)
        {
            var companySettings = GetAllCompanySettings();

            if (companySettings.TryGetValue(companyId, out _))
            {
                companySettings.Remove(companyId);
                _pathService.WriteAllText(_settingsFile, JsonConvert.SerializeObject(companySettings, Formatting.Indented));
            }
        }

        public void ValidateCompany(Guid companyId, string dataFileLocation, string region)
        {
            SetSetting(companyId, GetSettingName(CompanySetting.DataFileLocation), dataFileLocation);
            SetSetting(companyId, GetSettingName(CompanySetting.Region), region);
        }

        /// <summary>
        /// Returns the last company in file order whose data file cannot be found.
        /// </summary>
        public bool TryGetFirstIncompleteCompany(out Guid companyId)
        {
            var companyIds = GetAllCompanySettings()
                .Where(x => !IsInstalledAndValid(x.Key, GetSetting(x.Key, CompanySetting.DataFileLocation)))
                .Select(x => x.Key).ToList();
            
            if (companyIds.Any())
            {
                companyId = companyIds.Last();
                return true;
            }

            companyId = Guid.Empty;
            return false;
        }

        public bool TryValidationDataFileLocation(Guid companyId, string dataFileLocation)
        {
            if (_pathService.FileExists(dataFileLocation))
            {
                return true;
            }

            _logger.Log(LogLevel.Error, companyId, $"The data file ({dataFileLocation}) cannot be found for company {companyId}");
            
            // Clearing the location marks the company as incomplete for later checks.
            SetSetting(companyId, GetSettingName(CompanySetting.DataFileLocation),"");
            
            return false;
        }

        public async Task UpdateSettingsWithNewCompany(CommandOptions commandLineArgs, IQuickbooksApiClient quickbooksApiClient)
        {
            _logger.Log(LogLevel.Info, $"Called with command line args, {commandLineArgs}");

            // Also returns when update-only is set, whatever companies were listed.
            if (!commandLineArgs.IsAddingCompanies)
            {
                _logger.Log(LogLevel.Info, $"Command args empty, skipping.");
                return;
            }

            // Removed companies ("/r") are handled the same as installed ones here; the Installed
            // flag is not read.
            foreach (var newCompany in commandLineArgs.InstallCompanies)
            {
                _logger.Log(LogLevel.Info, newCompany.CompanyId, "Adding new company");

                var qbdCompanyDetails = await quickbooksApiClient.GetCompanyDetailsAsync(newCompany.CompanyId);
                // A company the service does not return is skipped; the others are still added.
                if (qbdCompanyDetails == null)
                {
                    _logger.Log(LogLevel.Error, newCompany.CompanyId, $"Error adding new company to settings.");
                    continue;
                }

                // Each SetSetting reads and rewrites the whole file, so this block does eight
                // writes per company.
                SetSetting(newCompany.CompanyId, GetSettingName(CompanySetting.CompanyId), newCompany.CompanyId.ToString());
                SetSetting(newCompany.CompanyId, GetSettingName(CompanySetting.CompanyName), qbdCompanyDetails.Name);
                SetSetting(newCompany.CompanyId, GetSettingName(CompanySetting.ClientId), qbdCompanyDetails.ClientDetails.Id.ToString());
                SetSetting(newCompany.CompanyId, GetSettingName(CompanySetting.ClientName), qbdCompanyDetails.ClientDetails.Name);
                SetSetting(newCompany.CompanyId, GetSettingName(CompanySetting.Install), qbdCompanyDetails.Install.ToString());
                SetSetting(newCompany.CompanyId, GetSettingName(CompanySetting.DataFileLocation), "");
                SetSetting(newCompany.CompanyId, GetSettingName(CompanySetting.ApplicationName), qbdCompanyDetails.ClientDetails.QbdApplicationName);
                SetSetting(newCompany.CompanyId, GetSettingName(CompanySetting.ApplicationId), qbdCompanyDetails.ClientDetails.QbdApplicationId);
            }
        }

        /// <summary>
        /// These names are the JSON keys on disk; changing one orphans values already stored.
        /// </summary>
        private static string GetSettingName(CompanySetting setting) =>
            setting switch
            {
                CompanySetting.DataFileLocation => "Dorvania.DataFileLocation",
                CompanySetting.CompanyName => "Dorvania.CompanyName",
                CompanySetting.CompanyId => "Dorvania.CompanyId",
                CompanySetting.ClientId => "Dorvania.ClientId",
                CompanySetting.ClientName => "Dorvania.ClientName",
                CompanySetting.Install => "Dorvania.Install",
                CompanySetting.ApplicationName => "Dorvania.ApplicationName",
                CompanySetting.ApplicationId => "Dorvania.ApplicationId",
                CompanySetting.Region => "Dorvania.Region",

                _ => throw new NotImplementedException()
            };

        private Dictionary<Guid, Dictionary<string, string>> GetAllCompanySettings()
        {
            // A missing file means no companies. Empty content also yields an empty map.
            if (!_pathService.FileExists(_settingsFile))
            {
                return new Dictionary<Guid, Dictionary<string, string>>();
            }

            return JsonConvert
                .DeserializeObject<Dictionary<Guid, Dictionary<string, string>>>(_pathService.ReadAllText(_settingsFile))
                ?? new Dictionary<Guid, Dictionary<string, string>>();
        }

        private string GetSetting(Guid companyId, string settingName)
        {
            var settings = new Dictionary<Guid, Dictionary<string, string>>();
            // Unlike GetAllCompanySettings, the file existence is not checked before reading.
            var fileContent = _pathService.ReadAllText(_settingsFile);
            
            if (fileContent.IsNotNullOrWhiteSpace())
            {
                settings = JsonConvert.DeserializeObject<Dictionary<Guid, Dictionary<string, string>>>(fileContent);
            }
            
            if (!settings.TryGetValue(companyId, out var companySettings))
            {
                return null;
            }
            
            if (!companySettings.TryGetValue(settingName, out var setting))
            {
                return null;
            }

            // A plain value is encrypted and written back on first read, and the plain text is
            // returned this time.
            if (!IsTheSettingDecryptedIfSoEncryptIt(companyId, settingName, setting))
            {
                return _secureSettings.DecryptString(setting);
            }

            return setting;
        }

        private bool IsInstalledAndValid(Guid companyId, string dataFileLocation)
        {
            if (!TryValidationDataFileLocation(companyId, dataFileLocation))
            {
                return false;
            }
            
            _logger.Log(LogLevel.Info, companyId, $"The data file location for company {companyId} is {dataFileLocation}");
            return true;
        }

        /// <summary>
        /// This is to deal with the fact that the DataFileLocation and CompanyName fields do not have encrypted setters, and get saved in raw format.
        /// Even though it's a work-around, this at present is the best way to do this. It preseves the API interface which unfotunately cannot be changed as the connector
        /// requires sudden changes.
        /// </summary>
        /// <param name="companyId">Guid</param>
        /// <param name="settingName">Value from CompanySetting allowing for easy reference</param>
        /// <param name="raw">the original setting</param>
        /// <returns>False if setting is encrypted, true if setting was un-encrypted and is now self-healed to become encrypted</returns>
        private bool IsTheSettingDecryptedIfSoEncryptIt(Guid companyId, string settingName, string raw)
        {
            // Values written by SetSetting are base64 of protected data, so they share this fixed
            // prefix; any value without it is treated as plain text.
            if (raw.StartsWith("AQAAANCMnd8BFdERjHoAwE"))
            {
                return false;
            }
            
            SetSetting(companyId, settingName, raw);

            return true;
        }

        /// <summary>
        /// Gets and returns all settings for our organisation formatted into JSON, encrypts the value and sets it
        /// </summary>
        /// <param name="companyId">Guid of target company</param>
        /// <param name="settingName">Setting key, simply use CompanySetting to access a list of these</param>
        /// <param name="value">the actual data for the setting</param>
        /// <param name="settingsFilePath">The path on the disk to resolve for storage of the settings</param>
        private void SetSetting(Guid companyId, string settingName, string value, string settingsFilePath = null)
        {
            if (settingsFilePath == null)
            {
                settingsFilePath = _settingsFile;
            }

            // A file that deserialises to null starts an empty map so the first company can be
            // written.
            var settings = JsonConvert.DeserializeObject<Dictionary<Guid, Dictionary<string, string>>>(_pathService.ReadAllText(settingsFilePath)) ?? new Dictionary<Guid, Dictionary<string, string>>();

            if (!settings.TryGetValue(companyId, out var companySettings))
            {
                settings[companyId] = companySettings = new Dictionary<string, string>();
            }

            companySettings[settingName] = _secureSettings.EncryptString(value);

            _pathService.WriteAllText(settingsFilePath, JsonConvert.SerializeObject(settings, Formatting.Indented));
        }
    }
}
