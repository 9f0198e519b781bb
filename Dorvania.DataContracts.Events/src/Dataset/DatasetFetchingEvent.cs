/*
 * Sync status event marking fetching in progress, with no added fields.
 */
using System;

namespace Dorvania.DataContracts.Events.Dataset
{
    [Serializable]
    public class DatasetFetchingEvent : SyncStatusEvent { }
}
