/*
 * Describes one line of a payment: a required amount in the payment currency, the transactions it
 * is linked to, and an optional allocation date. Payment holds these lines, and each one holds
 * PaymentLineLink entries.
 */
using Dorvania.DataContracts.Datasets.DataInterfaces;
using Dorvania.Infrastructure.Serialization;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel;

namespace Dorvania.DataContracts.Datasets
{
    [DataContract]
    [FieldName("Payment Line")]
    [Description("A collection of related links for a payment")]
    public class PaymentLine : IDatasetPaymentLine
    {
        /// <summary>
        /// Non-nullable, so [Required] never fails. A line without an amount reads as 0.
        /// </summary>
        [DataMember(Order = 1)]
        [FieldName("Amount")]
        [Required]
        [Description("The total amount for the line in the payment currency")]
        public decimal Amount { get; set; }

        [DataMember(Order = 2)]
        [FieldName("Links")]
        [Description("A collection of linked transactions")]
        public List<PaymentLineLink> Links { get; set; }
        
        /// <summary>
        /// Explicit interface view of the same list. Covariance of IEnumerable&lt;T&gt; lets
        /// List&lt;PaymentLineLink&gt; be returned as IEnumerable&lt;IDatasetPaymentLineLink&gt;.
        /// IgnoreDataMember and NotMapped keep it out of serialization and mapping.
        /// </summary>
        [NotMapped]
        [IgnoreDataMember]
        IEnumerable<IDatasetPaymentLineLink> IDatasetPaymentLine.Links => Links;
        
        [DataMember(Order = 3)]
        [FieldName("Allocated On Date")]
        [Description("The date the payment was allocated")]
        public DateTime? AllocatedOnDate { get; set; }

        /// <summary>
        /// Gives code-built lines an empty Links list. A DataContractSerializer read does not run
        /// this, so Links can be null when absent from the input.
        /// </summary>
        public PaymentLine()
        {
            Links = new List<PaymentLineLink>();
        }
    }
}
