using System;
using System.Collections.Generic;
using Dorvania.DataContracts.Events.Push;

namespace Dorvania.DataContracts.Events.Error
{
    /// <summary>
    /// This is used by the alert system to track Cosmos P22 V2 Comparison failures,
    /// when they are complex failures, that cannot be signaled using Application Insights.
    /// The data in it is placed in the warning text column for searchability.
    /// </summary>
    [Serializable]
    public class CosmosComparisonFailureEvent : ErrorEvent
    {

        /// <summary>
        /// These fields identify the dataset and data type whose comparison failed.
        /// </summary>
        public Guid DatasetId { get; set; }

        public Guid CompanyId { get; set; }

        public string DataTypeName { get; set; }

        /// <summary>
        /// EntityCount is the number of entities compared, and EntityFailureCount is how many of
        /// them failed.
        /// </summary>
        public int EntityCount { get; set; }

        public int EntityFailureCount { get; set; }

        /// <summary>
        /// Has no initialiser, so it is null unless the sender sets it.
        /// </summary>
        public List<string> EntityIds { get; set; }
    }
}
