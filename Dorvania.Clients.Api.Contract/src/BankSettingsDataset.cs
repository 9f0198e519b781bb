/*
 * Nests bank settings three levels deep: a dataset holds a list of settings, each setting names a
 * source by Guid and lists its integrations, and each integration's Guid may be null.
 */
using System.Collections.Generic;

#pragma warning disable 1591

namespace Dorvania.Clients.Api.Contract
{
    public class BankSettingsDataset
    {
        public List<BankSetting> BankSettings { get; set; }
    }

    public class BankSetting
    {
        public string Name { get; set; }

        public System.Guid SourceGuid { get; set; }

        public List<BankIntegration> BankIntegrations { get; set; }
    }

    public class BankIntegration
    {
        public string Name { get; set; }

        public System.Guid? IntegrationGuid { get; set; }

        public bool Selected { get; set; }
    }
}
