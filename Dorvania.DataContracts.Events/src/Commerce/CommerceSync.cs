using Dorvania.Infrastructure.DataAccess.ServiceBus;
using Dorvania.Infrastructure.Date;
using System;

namespace Dorvania.DataContracts.Events.Commerce
{
    /// <summary>
    /// Base for commerce events, and it derives from Event, not CompanyEvent.
    /// </summary>
    public class CommerceBaseEvent : Event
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
        /// Connection ID for the comerce integration
        /// </summary>
        public Guid CommerceIntegrationGuid { get; set; }

        /// <summary>
        /// Connection ID for the accounting integration
        /// </summary>
        public Guid AccountingIntegrationGuid { get; set; }

        /// <summary>
        /// enable this to allow the data-set ack to create a 2nd publish event
        /// </summary>
        public bool DuplicatesAllowed { get; set; }

        /// <summary>
        /// Indicates that the sync was trigerred manually by a user
        /// </summary>
        public bool ManuallyTriggered { get; set; }
    }

    /// <summary>
    /// Adds the subscription, the sync id and the date range.
    /// </summary>
    public class CommerceSyncBaseEvent : CommerceBaseEvent
    {
        /// <summary>
        /// Used for the rules evaluation and also recorded.
        /// </summary>
        public string SubscriptionName { get; set; }

        /// <summary>
        /// Commerce Sync ID
        /// </summary>
        public Guid CommerceSyncId { get; set; }

        /// <summary>
        /// Date Range of the sync from and to
        /// </summary>
        public DateRange SyncDateRangeUtc { get; set; }
    }

    /// <summary>
    /// Base for stage completions, and Stats may be null.
    /// </summary>
    public class CommerceSyncStageCompletedEvent : CommerceSyncBaseEvent
    {
        /// <summary>
        /// Additional qualitative performance observations
        /// </summary>
        public PerformanceStats Stats { get; set; }
    }

    /// <summary>
    /// Validation finished.
    /// </summary>
    public class CommerceSyncValidateCompletedEvent : CommerceSyncStageCompletedEvent
    {

    }

    /// <summary>
    /// The three flags record which kinds of data the sync covers.
    /// </summary>
    public class CommerceSyncFetchCompletedEvent : CommerceSyncStageCompletedEvent
    {
        /// <summary>
        /// Sync sales
        /// </summary>
        public bool SyncSales { get; set; }

        /// <summary>
        /// Sync fees
        /// </summary>
        public bool SyncFees { get; set; }

        /// <summary>
        /// Sync payments
        /// </summary>
        public bool SyncPayments { get; set; }
    }

    /// <summary>
    /// Mapping to commerce finished.
    /// </summary>
    public class CommerceSyncMapToCommerceCompletedEvent : CommerceSyncStageCompletedEvent
    {

    }

    /// <summary>
    /// Mapping to core finished.
    /// </summary>
    public class CommerceSyncMapToCoreCompletedEvent : CommerceSyncStageCompletedEvent
    {

    }

    /// <summary>
    /// Pushing finished.
    /// </summary>
    public class CommerceSyncPushCompletedEvent : CommerceSyncStageCompletedEvent
    {

    }

    /// <summary>
    /// Derives from the stage completion base, so it carries Stats like the completed stages.
    /// </summary>
    public class CommerceSyncQueuedEvent : CommerceSyncStageCompletedEvent
    {

    }

    /// <summary>
    /// Routing finished.
    /// </summary>
    public class CommerceSyncRoutingCompletedEvent : CommerceSyncStageCompletedEvent
    {

    }

    /// <summary>
    /// Statistics for one stage, such as a run time of two seconds for 150 items.
    /// </summary>
    public class PerformanceStats
    {
        /// <summary>
        /// The wall time the stage took.
        /// </summary>
        public TimeSpan RunTime { get; set; }

        /// <summary>
        /// AKA Records - Number of products, bills, etc, depending on the stage of the process. Nullable.
        /// </summary>
        public int? ItemsProcessed { get; set; }
    }
}
