/*
 * Names the failing job; ToString builds on ErrorEvent's text, so the message appears twice.
 */
using System;

namespace Dorvania.DataContracts.Events.Error
{
    [Serializable]
    public class UnexpectedJobEventFailure : ErrorEvent
    {
        public string JobName { get; set; }

        public override string ToString()
            => $"{base.ToString()} - job: {JobName} - message: {ErrorMessage}";
    }
}
