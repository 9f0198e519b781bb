/*
 * Represents one accounts receivable credit note with its amounts, status, dates, currency, line
 * items and payment allocations. The constructor creates the two collections empty.
 * IsSparseDeleted inspects the scalar members to tell whether the record carries only an
 * identifier and a Void status, with every other checked member unset.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Dorvania.DataContracts.Datasets.DataInterfaces;
using Dorvania.DataContracts.Datasets.DataInterfaces.Descriptions;
using Dorvania.Infrastructure.Serialization;

namespace Dorvania.DataContracts.Datasets
{
    [DataContract]
    [FieldName("Accounts Receivable Credit Note")]
    [Description("A credit note can be thought of as a voucher issued to a customer. It can be applied against one or multiple invoices to reduce their balance.")]
    public class CreditNote : IDatasetEntity, IDatasetHasCustomerRef, IDatasetCanBeSparseDeleted, IDatasetCreditNote
    {
        [DataMember(Order = 1)]
        [FieldName("Identifier")]
        [Description("The identifier for the credit note, unique for the company")]
        public string Id { get; set; }

        [DataMember(Order = 2)]
        [FieldName("Credit Note Number")]
        [Description("User friendly reference for the credit note")]
        public string CreditNoteNumber { get; set; }

        [DataMember(Order = 3)]
        [FieldName("Customer Reference")]
        [Description("Reference to the customer the credit note has been issued to")]
        public CustomerRef CustomerRef { get; set; }

        /// <summary>
        /// The amount members are non-nullable decimals, so an unset amount reads as 0 and cannot
        /// be told apart from a real zero.
        /// </summary>
        [DataMember(Order = 4)]
        [FieldName("Total Amount")]
        [Description("The total amount of the credit note, inclusive of discounts and tax")]
        [Required]
        public decimal TotalAmount { get; set; }

        [DataMember(Order = 5)]
        [FieldName("Discount Amount")]
        [Description("The value, in the given credit note currency, of any discounts applied")]
        [Required]
        public decimal TotalDiscount { get; set; }

        [DataMember(Order = 6)]
        [FieldName("Sub Total Amount")]
        [Description("The amount of the credit note, inclusive of discounts but exclusive of tax")]
        [Required]
        public decimal SubTotal { get; set; }

        [DataMember(Order = 7)]
        [FieldName("Tax Amount")]
        [Description("The amount of tax for the credit note")]
        [Required]
        public decimal TotalTaxAmount { get; set; }

        [DataMember(Order = 8)]
        [FieldName("Discount Percentage")]
        [Description("The percentage rate of any discount that has been applied")]
        [Required]
        public decimal DiscountPercentage { get; set; }

        [DataMember(Order = 9)]
        [FieldName("Remaining Credit")]
        [Description("Unused balance of total amount originally raised")]
        [Required]
        public decimal RemainingCredit { get; set; }

        [DataMember(Order = 10)]
        [FieldName("Credit Note Status")]
        [Description("The current state of a credit note")]
        [Required]
        public CreditNoteStatus Status { get; set; }

        /// <summary>
        /// IssueDate is non-nullable, so an unset date equals default(DateTime), and
        /// IsSparseDeleted relies on that default.
        /// </summary>
        [DataMember(Order = 11)]
        [FieldName("Issue Date")]
        [Description("The date the credit note was issued")]
        public DateTime IssueDate { get; set; }

        [DataMember(Order = 12)]
        [FieldName("Allocated On Date")]
        [Description("The date the credit note was allocated")]
        public DateTime? AllocatedOnDate { get; set; }

        [DataMember(Order = 13)]
        [FieldName("Currency")]
        [Description("Currency of the credit note")]
        public string Currency { get; set; }

        /// <summary>
        /// CurrencyRate is nullable, so null means no rate was given, which is distinct from a rate
        /// of 0.
        /// </summary>
        [DataMember(Order = 14)]
        [FieldName("Currency Exchange Rate")]
        [Description("The exchange rate between the currency of the credit note and the base currency of the company")]
        public decimal? CurrencyRate { get; set; }

        [DataMember(Order = 15)]
        [FieldName("Line item")]
        [Description("A collection of lines that detail items related to the credit note")]
        public List<CreditNoteLineItem> LineItems { get; set; }

        [DataMember(Order = 16)]
        [FieldName("Payment Allocations")]
        [Description("A collection of payments that are allocated to (i.e. spend) the credit note")]
        public List<CreditNotePaymentAllocation> PaymentAllocations { get; set; }

        [DataMember(Order = 17)]
        [FieldName("Modified Date")]
        [ModifiedDateDescription]
        public DateTime? ModifiedDate { get; set; }

        [DataMember(Order = 18)]
        [FieldName("Source Modified Date")]
        [SourceModifiedDateDescription]
        public DateTime? SourceModifiedDate { get; set; }

        [DataMember(Order = 19)]
        [FieldName("Note")]
        [Description("Note about the credit note")]
        public string Note { get; set; }


        /// <summary>
        /// Creating both lists here keeps them non-null on newly built credit notes, but
        /// DataContractSerializer skips constructors when it deserializes, so lists absent from the
        /// payload can still be null.
        /// </summary>
        public CreditNote()
        {
            LineItems = new List<CreditNoteLineItem>();
            PaymentAllocations = new List<CreditNotePaymentAllocation>();
        }

        /// <summary>
        /// Returns true only when every listed check holds: Id is set, Status is Void, and
        /// Currency, IssueDate, ModifiedDate, CreditNoteNumber, SourceModifiedDate, CustomerRef and
        /// TotalAmount are all at their unset values. For example, Id "cn-1" with Status Void and
        /// nothing else set gives true, while adding Currency "GBP" or clearing Id gives false.
        /// Note, RemainingCredit, the other amounts and both lists are not examined, so they may
        /// hold data and the result is still true.
        /// </summary>
        public bool IsSparseDeleted()
        {
            // Decimal equality ignores scale, so a TotalAmount of 0.00m still matches
            // decimal.Zero, and the && chain stops at the first check that fails.
            return Id != null
                   && Status == CreditNoteStatus.Void
                   && Currency == null
                   && IssueDate == default(DateTime)
                   && !ModifiedDate.HasValue
                   && CreditNoteNumber == null
                   && !SourceModifiedDate.HasValue
                   && CustomerRef == null
                   && TotalAmount == decimal.Zero;
        }
    }
}
