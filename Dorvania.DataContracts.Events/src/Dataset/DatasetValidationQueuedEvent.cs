/*
 * Sync status event marking a dataset queued for validation, without fields.
 */
using System;

namespace Dorvania.DataContracts.Events.Dataset
{
    [Serializable]
    public class DatasetValidationQueuedEvent : SyncStatusEvent { }
}
