using System;
using Dorvania.Infrastructure.Configuration;
using Dorvania.Infrastructure.DataAccess.ServiceBus;

namespace Dorvania.DataContracts.Events.Aggregate
{
    /// <summary>
    /// A queue stats snapshot taken from one environment.
    /// </summary>
    public class AggregateQueueLengthEvent : Event
    {
        /// <summary>
        /// Name of the queue the stats were taken from.
        /// </summary>
        public string QueueName { get; set; }

        /// <summary>
        /// Number of messages on the queue
        /// </summary>
        public long ApproximateMessageCount { get; set; }

        /// <summary>
        /// Backlog length estimate
        /// Null means there is no backlog.
        /// </summary>
        public TimeSpan? BacklogLength { get; set; }

        /// <summary>
        /// Environment where the stats were taken from
        /// </summary>
        public DeploymentEnvironment Environment { get; set; }
    }
}
