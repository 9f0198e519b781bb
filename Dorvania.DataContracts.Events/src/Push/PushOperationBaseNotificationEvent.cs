using System;

namespace Dorvania.DataContracts.Events.Push
{
    /// <summary>
    /// Class representing an event telling us a notification has been triggered 
    /// based on feature switches in SendGrid
    /// </summary>
    [Serializable]
    public class PushOperationBaseNotificationEvent : PushOperationStatusChangedEvent
    {
        /// <summary>
        /// The rule name enum
        /// </summary>
        public string RuleName { get; set; }

        /// <summary>
        /// The source of the error
        /// </summary>
        public int EventSource { get; set; }
    }
}
