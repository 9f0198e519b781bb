/*
 * Defines companies, their per-company settings, sync settings at company and client level, and
 * data connections. A Company holds its ClientId and a list of DataConnection records. Each
 * DataConnection points back to its company and its client by Guid and carries a
 * SupportedDataPath. CompanySyncSettings and ClientSyncSettings have the same shape: a list of
 * SyncSetting plus an OverridesDefaults flag, keyed by either a company or a client.
 */
using System;
using System.Collections.Generic;

namespace Dorvania.Clients.Api.Contract
{
    public class Company
    {
        public Guid Id { get; set; }

        public Guid ClientId { get; set; }

        public string ClientName { get; set; }

        public string Name { get; set; }

        public CustomerStatus Status { get; set; }

        public DateTime? LastSync { get; set; }

        public List<DataConnection> DataConnections { get; set; }

        public int? ShardId { get; set; }

        public DateTime? CreatedOnUtc { get; set; }

        public bool DeleteRequested { get; set; }

        public bool Deleted { get; set; }
    }

    public class CompanySettings
    {
        public Guid CompanyId { get; set; }

        /// <summary>
        /// Nullable, so null stays distinct from an explicit false.
        /// </summary>
        public bool? OfflineConnectorInstall { get; set; }
    }

    public class CompanySyncSettings
    {
        public Guid CompanyId { get; set; }

        public List<SyncSetting> Settings { get; set; }

        public bool OverridesDefaults { get; set; }
    }

    public class ClientSyncSettings
    {
        public Guid ClientId { get; set; }

        public List<SyncSetting> Settings { get; set; }

        public bool OverridesDefaults { get; set; }
    }

    public class SyncSetting
    {
        public string DataType { get; set; }
        public bool FetchOnFirstLink { get; set; }
        public int SyncSchedule { get; set; }
        public int SyncOrder { get; set; }

        /// <summary>
        /// SyncFromUtc, SyncFromWindow and MonthsToSync are all optional, and a null leaves that
        /// one unset.
        /// </summary>
        public DateTime? SyncFromUtc { get; set; }
        public int? SyncFromWindow { get; set; }
        public int? MonthsToSync { get; set; }
    }


    public class DataConnection
    {
        public Guid Id { get; set; }

        public Guid CompanyId { get; set; }

        public Guid ClientId { get; set; }

        public DataConnectionStatus Status { get; set; }

        public SupportedDataPath SupportedDataPath { get; set; }

        public string RedirectUrl { get; set; }
        public DateTime? CreatedOnUtc { get; set; }
        public DateTime? LastSync { get; set; }

        public bool DeleteRequested { get; set; }

        public bool Deleted { get; set; }
    }
}
