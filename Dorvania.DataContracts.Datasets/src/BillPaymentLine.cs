using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;
using Dorvania.Infrastructure.Serialization;
using Dorvania.DataContracts.Datasets.DataInterfaces;

namespace Dorvania.DataContracts.Datasets
{
    /// <summary>
    /// A group of related links relevant to payments
    /// </summary>
    [DataContract]
    [FieldName("Bill Payment Line")]
    [Description("A collection of related links for a payment")]
    public class BillPaymentLine : IDatasetPaymentLine
    {
        /// <summary>
        /// The total amount for the line in the payment currency
        /// </summary>
        [DataMember(Order = 1)]
        [FieldName("Amount")]
        [Required]
        [Description("The total amount for the line in the payment currency")]
        public decimal Amount { get; set; }

        /// <summary>
        /// A collection of linked transactions
        /// </summary>
        [DataMember(Order = 2)]
        [FieldName("Links")]
        [Description("A collection of linked transactions")]
        public List<BillPaymentLineLink> Links { get; set; }

        /// <summary>
        /// The date the payment was allocated
        /// </summary>
        [DataMember(Order = 3)]
        [FieldName("Allocated On Date")]
        [Description("The date the payment was allocated")]
        public DateTime? AllocatedOnDate { get; set; }

        /// <summary>
        /// A collection of linked transactions
        /// </summary>
        [NotMapped]
        [IgnoreDataMember]
        IEnumerable<IDatasetPaymentLineLink> IDatasetPaymentLine.Links => Links;

        /// <summary>
        /// Instantiates a new instance of the <see cref="BillPaymentLine"/> class
        /// </summary>
        public BillPaymentLine()
        {
            // Links starts empty so a line can be filled link by link, and
            // IDatasetPaymentLine.Links, which exposes this same list, is an empty sequence rather
            // than null. A line built here has Amount zero and no AllocatedOnDate until set.
            // DataContractSerializer does not call this constructor, so deserialized lines may
            // hold null Links.
            Links = new List<BillPaymentLineLink>();
        }
    }
}
