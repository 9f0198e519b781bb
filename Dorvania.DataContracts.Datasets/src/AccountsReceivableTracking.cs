using Dorvania.Infrastructure.Serialization;
using Dorvania.DataContracts.Datasets.DataInterfaces;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace Dorvania.DataContracts.Datasets
{
    /// <summary>
    /// Tracking for an invoice line. It links the line to categories, a project and a customer.
    /// IsBilledTo records which of these the line is billed to. CategoryRefs is marked Required but
    /// has no initializer, so it is null until assigned. ProjectRef and CustomerRef are each
    /// optional.
    /// </summary>
    [DataContract]
    [FieldName("Accounts Receivable Tracking")]
    [Description("Transaction tracking information for Acccounts Receivable items")]
    public class AccountsReceivableTracking : IDatasetTracking
    {
        /// <summary>
        /// Collection of custom field information the purchase invoice is being tracked against.
        /// </summary>
        [DataMember(Order = 1), FieldName("Category References"), Required]
        [Description("A collection of categories this line item is being tracked against")]
        public List<TrackingCategoryRef> CategoryRefs { get; set; }
        
        /// <summary>
        /// A reference to the Project that this transaction is being tracked against.
        /// </summary>
        [DataMember(Order = 2), FieldName("Project Reference")]
        [Description("Reference to the project this line item is being tracked against")]
        public ProjectRef ProjectRef { get; set; }
        
        /// <summary>
        /// A reference to the Customer that this transaction is being tracked against.
        /// </summary>
        [DataMember(Order = 3), FieldName("Customer Reference")]
        [Description("Reference to the customer this line item is being tracked against")]
        public CustomerRef CustomerRef { get; set; }

        /// <summary>
        /// A reference to the Customer or Project that this transaction is billed to.
        /// </summary>
        [DataMember(Order = 4), FieldName("Is Billed To"), Required]
        [Description("The type of item this line item is billed to")]
        public AccountsReceivableIsBilledToType IsBilledTo { get; set; }
    }
}
