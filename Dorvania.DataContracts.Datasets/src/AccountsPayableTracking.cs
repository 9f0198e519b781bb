using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Dorvania.Infrastructure.Serialization;
using Dorvania.DataContracts.Datasets.DataInterfaces;

namespace Dorvania.DataContracts.Datasets
{
    /// <summary>
    /// Accounts payable tracking information
    /// </summary>
    [DataContract]
    [FieldName("Accounts Payable Tracking")]
    [Description("Transaction tracking information for Acccounts Payable items")]
    public class AccountsPayableTracking : IDatasetTracking
    {
        /// <summary>
        /// A collection of categories this line item is being tracked against
        /// </summary>
        [DataMember(Order = 1)]
        [FieldName("Category References")]
        [Required]
        [Description("A collection of categories this line item is being tracked against")]
        public List<TrackingCategoryRef> CategoryRefs { get; set; }

        /// <summary>
        /// Reference to the project this line item is being tracked against
        /// </summary>
        [DataMember(Order = 2)]
        [FieldName("Project Reference")]
        [Description("Reference to the project this line item is being tracked against")]
        public ProjectRef ProjectRef { get; set; }

        /// <summary>
        /// Reference to the customer this line item is being tracked against
        /// </summary>
        [DataMember(Order = 3)]
        [FieldName("Customer Reference")]
        [Description("Reference to the customer this line item is being tracked against")]
        public CustomerRef CustomerRef { get; set; }

        /// <summary>
        /// The type of item this line item is billed to
        /// </summary>
        [DataMember(Order = 4)]
        [FieldName("Is Billed To")]
        [Required]
        [Description("The type of item this line item is billed to")]
        public AccountsPayableIsBilledToType IsBilledTo { get; set; }
    }
}
