/*
 * Sync status event marking sorting in progress, without added fields.
 */
using System;

namespace Dorvania.DataContracts.Events.Dataset
{
    [Serializable]
    public class DatasetSortingEvent : SyncStatusEvent { }
}
