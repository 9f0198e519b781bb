/*
 * Sync status event marking a dataset queued for sorting, without fields.
 */
using System;

namespace Dorvania.DataContracts.Events.Dataset
{
    [Serializable]
    public class DatasetSortingQueuedEvent : SyncStatusEvent { }
}
