/*
 * Builds the commerce sync error events as a chain. CommerceSyncBaseErrorEvent adds a sync id and
 * its own message, CommerceSyncErrorEvent exposes the stage constructor publicly, and each
 * remaining subclass fixes one stage phrase in a parameterless constructor. The phrase is passed
 * down to CommerceBaseErrorEvent's EventStage. For example, a CommerceSyncFetchErrorEvent prints
 * "Commerce sync {id} for company {id} failed while fetching".
 */
using System;

namespace Dorvania.DataContracts.Events.Commerce
{
    public abstract class CommerceSyncBaseErrorEvent : CommerceBaseErrorEvent
    {
        public Guid CommerceSyncId { get; set; }
      
        /// <summary>
        /// Replaces the base message rather than extending it, so CommerceBaseErrorEvent's wording
        /// is not included.
        /// </summary>
        public override string ToString() => $"Commerce sync {CommerceSyncId} for company {CompanyId} failed while {EventStage}";

        protected CommerceSyncBaseErrorEvent(string eventStage) : base(eventStage)
        {
        }

    }

    /// <summary>
    /// The public constructor lets callers pass any stage phrase, unlike the fixed-phrase
    /// subclasses below.
    /// </summary>
    public class CommerceSyncErrorEvent : CommerceSyncBaseErrorEvent
    {
        public CommerceSyncErrorEvent(string eventStage) : base(eventStage)
        {
        }
    }

    public class CommerceSyncValidateErrorEvent : CommerceSyncErrorEvent
    {
        public CommerceSyncValidateErrorEvent() : base("validating")
        {
        }
    }

    public class CommerceSyncRoutingErrorEvent : CommerceSyncErrorEvent
    {
        public CommerceSyncRoutingErrorEvent() : base("routing")
        {
        }
    }
    
    public class CommerceSyncFetchErrorEvent : CommerceSyncErrorEvent
    {
        public CommerceSyncFetchErrorEvent() : base("fetching")
        {
        }
    }

    public class CommerceSyncMapToCommerceErrorEvent : CommerceSyncErrorEvent
    {
        public CommerceSyncMapToCommerceErrorEvent() : base("mapping to commerce")
        {
        }
    }

    public class CommerceSyncMapToCoreErrorEvent : CommerceSyncErrorEvent
    {
        public CommerceSyncMapToCoreErrorEvent() : base("mapping to core")
        {
        }
    }

    public class CommerceSyncPushErrorEvent : CommerceSyncErrorEvent
    {
        public CommerceSyncPushErrorEvent() : base("pushing")
        {
        }
    }

    /// <summary>
    /// Scheduler failures reuse the sync error shape, so they still carry a CommerceSyncId and
    /// print "failed while running the scheduler".
    /// </summary>
    public class CommerceSchedulerErrorEvent : CommerceSyncErrorEvent
    {
        public CommerceSchedulerErrorEvent() : base("running the scheduler")
        {
        }
    }
}
