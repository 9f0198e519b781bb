/*
 * Sync status event marking a dataset queued for mapping, without fields.
 */
using System;

namespace Dorvania.DataContracts.Events.Dataset
{
    [Serializable]
    public class DatasetMappingQueuedEvent : SyncStatusEvent { }
}
