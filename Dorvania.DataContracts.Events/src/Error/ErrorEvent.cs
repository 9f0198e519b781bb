/*
 * Abstract base for error events that adds ErrorMessage, which ToString appends as " - message: …"
 * after the base Event text.
 */
using System;
using Dorvania.Infrastructure.DataAccess.ServiceBus;

namespace Dorvania.DataContracts.Events.Error
{
    [Serializable]
    public abstract class ErrorEvent : Event
    {
        public string ErrorMessage { get; set; }

        public override string ToString()
            => $"{base.ToString()} - message: {ErrorMessage}";
    }
}
