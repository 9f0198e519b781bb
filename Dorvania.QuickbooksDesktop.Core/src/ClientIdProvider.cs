/*
 * Finds a client id once and caches it: GetClientId uses double-checked locking around a scan of
 * the configured companies and returns the first company whose ClientId setting parses as a Guid.
 */
using System;
using Dorvania.Infrastructure.Extensions;

namespace Dorvania.QuickbooksDesktop.Core
{
    public class ClientIdProvider : IClientIdProvider
    {
        private readonly ICompanySettingsProvider _settings;

        public ClientIdProvider(ICompanySettingsProvider settings)
        {
            _settings = settings;
            _clientId = null;
        }

        private Guid? _clientId;
        private readonly object _lockObj = new object();


        public Guid? GetClientId()
        {
            // If no company yields a valid id, the cache stays null, so every later call takes the
            // lock and scans the settings again.
            if (_clientId is null)
            {
                lock (_lockObj)
                {
                    if (_clientId is null)
                    {
                        _clientId = GetClientIdFromSettings();
                    }
                }
            }

            return _clientId;
        }

        private Guid? GetClientIdFromSettings()
        {
            var companyIds = _settings.GetCompanies();
            if (companyIds.IsEmpty())
            {
                return null;
            }

            // Companies are checked in the order the settings provider returns them, and missing
            // or unparseable values are skipped rather than failing the lookup.
            foreach (var companyId in companyIds)
            {
                var clientId = _settings.GetSetting(companyId, CompanySetting.ClientId);
                if (clientId != null && Guid.TryParse(clientId, out var result))
                {
                    return result;
                }
            }

            return null;
        }
    }
}
