/*
 * Non-abstract sync status event for dataset completion; TestDatasetCompleteEvent derives from it.
 */
using System;

namespace Dorvania.DataContracts.Events.Dataset
{
    [Serializable]
    public class DatasetCompleteEvent : SyncStatusEvent { }
}
