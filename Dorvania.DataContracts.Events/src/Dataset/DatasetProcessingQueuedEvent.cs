/*
 * Sync status event marking a dataset queued for processing, without fields.
 */
using System;

namespace Dorvania.DataContracts.Events.Dataset
{
    [Serializable]
    public class DatasetProcessingQueuedEvent : SyncStatusEvent { }
}
