/*
 * Abstract sync status base that adds free-text ErrorMessage for the error subclasses.
 */
using System;

namespace Dorvania.DataContracts.Events.Dataset
{
    [Serializable]
    public abstract class SyncStatusErrorEvent : SyncStatusEvent
    {
        public string ErrorMessage { get; set; }
    }
}
