using System;
#pragma warning disable 1591 // Disable XML comments warning

namespace Dorvania.Clients.Api.Contract
{
    public class JobStatus
    {
        /// <summary>The Dataset ID.</summary>
        public Guid DatasetId { get; set; }

        /// <summary>The date the dataset failed at.</summary>
        public DateTime FailedOnUtc { get; set; }

        /// <summary>The Client that failed this job.</summary>
        public ClientRef Client { get; set; }

        /// <summary>The Company that failed this job</summary>
        public CompanyRef Company { get; set; }

        /// <summary>The Source in question</summary>
        public string Source { get; set; }

        /// <summary>The data type that failed.</summary>
        public string DataType { get; set; }

        /// <summary>The status of the dataset when it failed.</summary>
        public string Status { get; set; }

        /// <summary>The invocation ID of the specific dataset job.</summary>
        /// <value>The invocation ID of the specific dataset job.</value>
        public string InvocationId { get; set; }

        /// <summary>The error message that caused the failure in this dataset job.</summary>
        public string ErrorMessage { get; set; }
    }

    /// <summary>
    /// Carries only the id and name, to keep job reports small.
    /// </summary>
    public class ClientRef
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
    }

    public class CompanyRef
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
    }
    
}
