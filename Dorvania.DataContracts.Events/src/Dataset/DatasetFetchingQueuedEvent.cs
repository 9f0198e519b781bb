/*
 * Sync status event marking a dataset queued for fetching, with no fields.
 */
using System;

namespace Dorvania.DataContracts.Events.Dataset
{
    [Serializable]
    public class DatasetFetchingQueuedEvent : SyncStatusEvent { }
}
