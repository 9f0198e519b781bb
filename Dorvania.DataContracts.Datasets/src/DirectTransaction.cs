using Dorvania.Infrastructure.Serialization;
using Dorvania.DataContracts.Datasets.DataInterfaces;
using Dorvania.DataContracts.Datasets.DataInterfaces.Descriptions;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace Dorvania.DataContracts.Datasets
{

    /// <summary>
    /// Direct transaction.
    /// </summary>
    [DataContractKnownType(1000, typeof(DirectCost))]
    [DataContractKnownType(2000, typeof(DirectIncome))]
    [DataContract, FieldName("Direct Transaction")]
    [Description("")]
    public class DirectTransaction : IDatasetEntity, IDatasetHasCurrency, IDatasetHasCurrencyRate, IDatasetCanBeSparseDeleted
    {
        /// <summary>
        /// Passed to the description attributes on Id, Currency and CurrencyRate so their generated
        /// descriptions name this entity consistently.
        /// </summary>
        internal const string DirectTransactionName = "direct transaction";

        /// <summary>
        /// Unique ID for the direct transaction
        /// </summary>
        [DataMember(Order = 100), FieldName("Unique Direct Transaction ID"), Required]
        [IdDescription(DirectTransactionName, "company")]
        public string Id { get; set; }

        /// <summary>
        /// User friendly reference for the direct transaction
        /// </summary>
        [DataMember(Order = 200), FieldName("Reference")]
        [Description("User friendly reference for the direct transaction")]
        public string Reference { get; set; }

        /// <summary>
        /// Note attached to the direct transaction
        /// </summary>
        [DataMember(Order = 300), FieldName("Note")]
        [Description("The note attached to the direct transaction")]
        public string Note { get; set; }

        /// <summary>
        /// Reference to the contact that is involved in the direct transaction, if known
        /// </summary>
        [DataMember(Order = 400), FieldName("Contact Ref")]
        [Description("The contact associated with the direct transaction, if known")]
        public ContactRef ContactRef { get; set; }

        /// <summary>
        /// Issue date of the direct transaction
        /// </summary>
        [DataMember(Order = 500), FieldName("Issue Date"), Required]
        [Description("The date the direct transaction was issued")]
        public DateTime IssueDate { get; set; }

        /// <summary>
        /// Currency of the direct transaction
        /// </summary>
        [DataMember(Order = 600), FieldName("Currency"), Required]
        [CurrencyDescription(DirectTransactionName)]
        public string Currency { get; set; }

        /// <summary>
        /// The value representing the conversion rate between the currency of the direct transaction and the base currency of the company.
        /// </summary>
        [DataMember(Order = 700), FieldName("Transfer Date"), Required]
        [CurrencyRateDescription(DirectTransactionName)]
        public decimal CurrencyRate { get; set; }

        /// <summary>
        ///  list of direct transaction lines.
        /// </summary>
        [DataMember(Order = 800), FieldName("Direct Transaction Lines"), Required]
        [Description("A collection of lines that detail items related to the direct transaction")]
        public List<DirectAccountTransactionLineItem> LineItems { get; set; } = new List<DirectAccountTransactionLineItem>();

        /// <summary>
        /// Payment allocations linked to the direct transaction
        /// </summary>
        [DataMember(Order = 900), FieldName("Payment Allocations"), Required]
        [Description("A collection of payments allocated to the direct transaction")]
        public List<DetailedPaymentAllocation> PaymentAllocations { get; set; } = new List<DetailedPaymentAllocation>();

        /// <summary>
        /// It contains any discounts offered.
        /// </summary>
        [DataMember(Order = 1000), FieldName("Sub Total Amount"), Required]
        [Description("The total amount of the direct transaction excluding any taxes")]
        public decimal SubTotal { get; set; }

        /// <summary>
        /// Total amount of tax of the direct transaction.
        /// </summary>
        [DataMember(Order = 1100), FieldName("Tax Amount"), Required]
        [Description("The total amount of tax on the direct transaction")]
        public decimal TaxAmount { get; set; }

        /// <summary>
        /// Total amount of the direct transaction including tax.
        /// </summary>
        [DataMember(Order = 1200), FieldName("Total Amount"), Required]
        [Description("The amount of the direct transaction, inclusive of tax")]
        public decimal TotalAmount { get; set; }

        /// <summary>
        /// Last modified date
        /// </summary>
        [DataMember(Order = 1300), FieldName("Modified Date")]
        [ModifiedDateDescription]
        public DateTime? ModifiedDate { get; set; }

        /// <summary>
        /// Source modified date
        /// </summary>
        [DataMember(Order = 1400), FieldName("Source Modified Date")]
        [SourceModifiedDateDescription]
        public DateTime? SourceModifiedDate { get; set; }

        /// <summary>
        /// True when the record survives only as a deleted placeholder: an Id with every other
        /// member at null or its default. LineItems and PaymentAllocations must be null, not empty.
        /// The property initializers create empty lists, so a directly constructed instance returns
        /// false unless both lists are set to null. A record with an Id and an issue date, or with
        /// any nonzero amount or rate, is never treated as deleted.
        /// </summary>
        public bool IsSparseDeleted()
        {
            // Every condition must hold, and Id is checked first. A record without an Id is never
            // a placeholder, because nothing would identify which record was deleted.
            return Id != null
                && Reference == null
                && Note == null
                && ContactRef == null
                && Currency == null
                && CurrencyRate == 0
                && IssueDate == default
                && LineItems == null
                && PaymentAllocations == null
                && SubTotal == 0
                && TaxAmount == 0
                && TotalAmount == 0
                && SourceModifiedDate == null
                && ModifiedDate == null;
        }
    }
}
