/*
 * Sync status error for internal failures, carrying only the inherited ErrorMessage.
 */
using System;

namespace Dorvania.DataContracts.Events.Dataset
{
    [Serializable]
    public class DatasetInternalErrorEvent : SyncStatusErrorEvent { }
}
