/*
 * Sync status event marking validation in progress, without added fields.
 */
using System;

namespace Dorvania.DataContracts.Events.Dataset
{
    [Serializable]
    public class DatasetValidatingEvent : SyncStatusEvent { }
}
