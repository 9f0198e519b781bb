using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;
using Dorvania.Infrastructure.Serialization;
using Dorvania.DataContracts.Datasets.DataInterfaces;
using Dorvania.DataContracts.Datasets.DataInterfaces.Descriptions;

namespace Dorvania.DataContracts.Datasets
{
    /// <summary>
    /// A bill payment represents an allocation of transactions across an 'accounts payable' account
    /// (supplier)
    /// </summary>
    [DataContract]
    [Description("A bill payment represents an allocation of transactions across an 'accounts payable' account (supplier)")]
    public class BillPayment : IDatasetEntity, IDatasetCanBeSparseDeleted, IDatasetHasSupplierRef,
        IDatasetHasAccountRef, IDatasetPayment
    {
        /// <summary>
        ///     The identifier for the payment, unique for the company
        /// </summary>
        [DataMember(Order = 1)]
        [FieldName("Identifier")]
        [Description("The identifier for the payment, unique for the company")]
        public string Id { get; set; }

        /// <summary>
        ///     Reference to the supplier the payment has been sent to
        /// </summary>
        [DataMember(Order = 2)]
        [FieldName("Supplier Reference")]
        [Description("Reference to the supplier the payment has been sent to")]
        public SupplierRef SupplierRef { get; set; }

        /// <summary>
        ///     Reference to the nominal account the payment is linked to
        /// </summary>
        [DataMember(Order = 3)]
        [FieldName("Nominal Account Reference")]
        [Description("Reference to the nominal account the payment is linked to")]
        public AccountRef AccountRef { get; set; }

        /// <summary>
        ///     The total amount of the payment, inclusive of discounts and tax
        /// </summary>
        [DataMember(Order = 4)]
        [FieldName("Total Amount")]
        [Description("The total amount of the payment, inclusive of discounts and tax")]
        public decimal TotalAmount { get; set; }

        /// <summary>
        ///     Currency of the payment
        /// </summary>
        [DataMember(Order = 5)]
        [FieldName("Currency")]
        [Description("Currency of the payment")]
        public string Currency { get; set; }

        /// <summary>
        ///     The exchange rate between the currency of the payment and the base currency of the company
        /// </summary>
        [DataMember(Order = 6)]
        [FieldName("Currency Exchange Rate")]
        [Description(
            "The exchange rate between the currency of the payment and the base currency of the company")]
        public decimal? CurrencyRate { get; set; }

        /// <summary>
        ///     The date the payment was recorded
        /// </summary>
        [DataMember(Order = 7)]
        [FieldName("Date")]
        [Required]
        [Description("The date the payment was recorded")]
        public DateTime Date { get; set; }

        /// <summary>
        ///     Any additional text based information associated with the payment
        /// </summary>
        [DataMember(Order = 8)]
        [FieldName("Note")]
        [Description("Any additional text based information associated with the payment")]
        public string Note { get; set; }

        /// <summary>
        ///     A collection of payment lines
        /// </summary>
        [DataMember(Order = 9)]
        [FieldName("Lines")]
        [Description("A collection of payment lines")]
        public List<BillPaymentLine> Lines { get; set; }

        /// <summary>
        ///     The date the payment was last modified in Dorvania
        /// </summary>
        [DataMember(Order = 10)]
        [FieldName("Modified Date")]
        [ModifiedDateDescription]
        public DateTime? ModifiedDate { get; set; }

        /// <summary>
        ///     The date the payment was last modified in the underlying integration platform
        /// </summary>
        [DataMember(Order = 11)]
        [FieldName("Source Modified Date")]
        [SourceModifiedDateDescription]
        public DateTime? SourceModifiedDate { get; set; }
        
        /// <summary>
        ///     A user friendly reference for the payment
        /// </summary>
        [DataMember(Order = 12)]
        [FieldName("Reference")]
        [Description("A user friendly reference for the payment")]
        public string Reference { get; set; }

        /// <summary>
        /// A collection of payment lines
        /// </summary>
        [NotMapped]
        [IgnoreDataMember]
        IEnumerable<IDatasetPaymentLine> IDatasetPayment.Lines => Lines;

        /// <summary>
        /// Instantiates a new instance of the <see cref="BillPayment"/> class
        /// </summary>
        public BillPayment()
        {
            // Lines starts empty so IDatasetPayment.Lines, which returns this same list, gives an
            // empty sequence rather than null for a newly built payment. DataContractSerializer
            // skips this constructor, so deserialized payments may still carry null.
            Lines = new List<BillPaymentLine>();
        }

        /// <summary>
        /// Detects a record reduced to its identifier, with every checked field left at its
        /// default. Reference, Lines and CurrencyRate are not part of the check, so their values
        /// never change the result. A null Id always gives false, whatever the other fields hold.
        /// </summary>
        public bool IsSparseDeleted()
        {
            // All conditions must hold together. Date must equal default(DateTime) exactly, and
            // TotalAmount compares by value, so 0.00m counts as zero because decimal equality
            // ignores scale. Example: Id "p1" with everything else unset gives true; the same
            // record with TotalAmount 0.01, a Note set or a SupplierRef gives false.
            return Id != null &&
                   Currency == null &&
                   Date == default &&
                   ModifiedDate == null &&
                   Note == null &&
                   SourceModifiedDate == null &&
                   SupplierRef == null &&
                   AccountRef == null &&
                   TotalAmount == decimal.Zero;
        }
    }
}
