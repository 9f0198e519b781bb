/*
 * Records a data connection status change as old and new strings, appended after the source and
 * integration text.
 */
using System;

namespace Dorvania.DataContracts.Events.DataConnection
{
    [Serializable]
    public class DataConnectionStatusChangedEvent : DataConnectionEvent
    {
        public string OldStatus { get; set; }

        public string NewStatus { get; set; }

        public override string ToString()
            => $"{base.ToString()} - old:{OldStatus} new:{NewStatus}";
    }
}
