/*
 * Abstract sync status base that adds free-text WarningMessage for the warning subclasses.
 */
using System;

namespace Dorvania.DataContracts.Events.Dataset
{
    [Serializable]
    public abstract class SyncStatusWarningEvent : SyncStatusEvent
    {
        public string WarningMessage { get; set; }
    }
}
