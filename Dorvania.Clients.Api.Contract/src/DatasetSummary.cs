using System;

namespace Dorvania.Clients.Api.Contract
{
    /// <summary>
    /// Describes the current sync state of a given data type.
    /// </summary>
    public class DatasetSummary
    {
        /// <summary>
        /// A data type (e.g. Bank Accounts).
        /// </summary>
        public string DataType { get; set; }

        /// <summary>
        /// The last date that a data type successfully synced.
        /// </summary>
        public DateTime? LastSuccessfulSync { get; set; }

        /// <summary>
        /// The current sync status state for the data type.
        /// </summary>
        public string CurrentStatus { get; set; }

        /// <summary>
        /// The Guid associated with the last sync record (successful or errored).
        /// </summary>
        public Guid? LatestSyncId { get; set; }

        /// <summary>
        /// The Guid associated with the last successful sync record.
        /// </summary>
        public Guid? LatestSuccessfulSyncId { get; set; }
    }
}
