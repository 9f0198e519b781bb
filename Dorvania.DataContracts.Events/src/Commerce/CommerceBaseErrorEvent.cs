/*
 * Abstract company-scoped base for commerce failures, whose constructor stores a stage phrase that
 * ToString reports after the company id.
 */
using System;
using Dorvania.Infrastructure.DataAccess.ServiceBus;

namespace Dorvania.DataContracts.Events.Commerce
{
    public abstract class CommerceBaseErrorEvent : CompanyEvent
    {
        protected CommerceBaseErrorEvent(string eventStage)
        {
            EventStage = eventStage;
        }

        public string SubscriptionName { get; set; }

        public Guid CommerceIntegrationGuid { get; set; }
        public Guid AccountingIntegrationGuid { get; set; }

        public override string ToString() => $"Company {CompanyId} failed while {EventStage}";

        /// <summary>
        /// Read-only and set once by the constructor; subclasses read it to build their own
        /// messages.
        /// </summary>
        protected string EventStage { get; }
    }
}
