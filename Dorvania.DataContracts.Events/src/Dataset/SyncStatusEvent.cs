/*
 * Abstract dataset event that adds a client id, parent and own invocation ids, a function name,
 * and optional sync window settings. The nullable delta start, sync-from date, month count and
 * shard id stay null unless a sender sets them.
 */
using System;

namespace Dorvania.DataContracts.Events.Dataset
{
    [Serializable]
    public abstract class SyncStatusEvent : DatasetEvent
    {
        public Guid ClientId { get; set; }

        public Guid ParentInvocationId { get; set; }

        public Guid InvocationId { get; set; }

        public string FunctionName { get; set; }

        public DateTime? DeltaStartUtc { get; set; }

        public DateTime? SyncFromUtc { get; set; }

        public int? MonthsToSync { get; set; }

        public int? ShardId { get; set; }
    }
}
