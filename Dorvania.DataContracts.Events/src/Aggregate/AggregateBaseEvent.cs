using System;
using Dorvania.Infrastructure.DataAccess.ServiceBus;

namespace Dorvania.DataContracts.Events.Aggregate
{
    /// <summary>
    /// Repeats the CompanyGuid naming of the commerce base rather than CompanyId.
    /// </summary>
    public class AggregateBaseEvent : Event
    {
        /// <summary>
        /// The internal ID for the company, links to the Company External object that returns the Dorvania Company ID
        /// </summary>
        public Guid CompanyGuid { get; set; }

        /// <summary>
        /// The internal ID for the client
        /// </summary>
        public Guid ClientId { get; set; }

        /// <summary>
        /// The internal ID for the data connection
        /// </summary>
        public Guid DataConnectionId { get; set; }

        /// <summary>
        /// The internal ID for the integration
        /// </summary>
        public Guid IntegrationGuid { get; set; }

        /// <summary>
        /// Indicates that the aggregate was trigerred manually by a user
        /// </summary>
        public bool ManuallyTriggered { get; set; }
    }

    /// <summary>
    /// No parameterless constructor exists, so a deserializer must be able to call this one.
    /// </summary>
    public class AggregateErrorEvent : AggregateBaseEvent
    {
        /// <summary>
        /// The message is set here, but it can still be replaced later.
        /// </summary>
        public AggregateErrorEvent(string errorMessage)
        {
            ErrorMessage = errorMessage;
        }

        public string ErrorMessage { get; set; }

        /// <summary>
        /// Appends the message to the base text.
        /// </summary>
        public override string ToString()
            => $"{base.ToString()} - message: {ErrorMessage}";
    }
}
