/*
 * Push event describing one push operation by key, with its data connection key, its data type
 * name and its current PushStatus.
 */
using System;
using Dorvania.DataContracts.Push;

namespace Dorvania.DataContracts.Events.Push
{
    [Serializable]
    public class PushOperationStatusChangedEvent : PushEvent
    {
        public Guid PushOperationKey { get; set; }
        public Guid DataConnectionKey { get; set; }
        public string DataType { get; set; }

        public PushStatus PushStatus { get; set; }
    }
}
