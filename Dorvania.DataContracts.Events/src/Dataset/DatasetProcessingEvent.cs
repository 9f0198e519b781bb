/*
 * Sync status event marking processing in progress, without extra fields.
 */
using System;

namespace Dorvania.DataContracts.Events.Dataset
{
    [Serializable]
    public class DatasetProcessingEvent : SyncStatusEvent { }
}
