/*
 * Sync status event marking mapping in progress, with no added fields.
 */
using System;

namespace Dorvania.DataContracts.Events.Dataset
{
    [Serializable]
    public class DatasetMappingEvent : SyncStatusEvent { }
}
