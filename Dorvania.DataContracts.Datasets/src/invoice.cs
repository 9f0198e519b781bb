using Dorvania.DataContracts.Datasets.DataInterfaces;
using Dorvania.DataContracts.Datasets.DataInterfaces.Descriptions;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Dorvania.Infrastructure.Serialization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace Dorvania.DataContracts.Datasets
{

    /// <summary>
    /// Invoice.
    /// </summary>
    [DataContract, FieldName("Invoice")]
    [Description("An invoice is an itemised record of goods sold or services rendered to a customer")]
    public class Invoice : IDatasetEntity, IDatasetHasCustomerRef, IDatasetCanBeSparseDeleted
    {
        /// <summary>
        /// Invoice Unique ID.
        /// </summary>
        [DataMember(Order = 1), FieldName("Identifier")]
        [Description("The identifier for the invoice, unique for the company")]
        public string Id { get; set; }

        /// <summary>
        /// Sale invoice reference id.
        /// </summary>
        [DataMember(Order = 2), FieldName("Invoice Number")]
        [Description("User friendly reference identifier for the invoice")]
        public string InvoiceNumber { get; set; }

        /// <summary>
        /// Customer reference detail.
        /// </summary>
        [DataMember(Order = 3), FieldName("Customer Reference")]
        [Description("Reference to the customer the invoice has been sent to")]
        public CustomerRef CustomerRef { get; set; }

        /// <summary>
        /// Invoice date.
        /// </summary>
        [DataMember(Order = 4), FieldName("Issue Date"), Required]
        [Description("The issuing date of the invoice")]
        public DateTime IssueDate { get; set; }

        /// <summary>
        /// The due date of the Invoice for payment by customer.
        /// </summary>
        [DataMember(Order = 5), FieldName("Due Date")]
        [Description("The date the invoice is due to be paid by")]
        public DateTime? DueDate { get; set; }

        /// <summary>
        /// Last modified date
        /// </summary>
		[DataMember(Order = 6), FieldName("Modified Date")]
        [ModifiedDateDescription]
        public DateTime? ModifiedDate { get; set; }

		/// <summary>
		/// Last modified date as reported by the source system, kept separate from ModifiedDate. A
		/// placeholder must have both dates null.
		/// </summary>
		[DataMember(Order = 7), FieldName("Source Modified Date")]
        [SourceModifiedDateDescription]
        public DateTime? SourceModifiedDate { get; set; }

        /// <summary>
        /// Paid on date.
        /// </summary>
        [DataMember(Order = 8), FieldName("Paid On Date")]
        [Description("The date that the invoice was fully paid")]
        public DateTime? PaidOnDate { get; set; }

        /// <summary>
        /// Invoice currency in ISO 4217 Format
        /// </summary>
        [DataMember(Order = 9), FieldName("Currency")]
        [Description("Currency of the invoice")]
        public string Currency { get; set; }

        /// <summary>
        /// The value representing the conversion rate between the currency of the account and the base currency of the company.
        /// </summary>
        [DataMember(Order = 10), FieldName("Currency Exchange Rate")]
        [Description("The exchange rate between the currency of the invoice and the base currency of the company")]
        public decimal? CurrencyRate { get; set; }

        /// <summary>
        /// Invoice LineItems
        /// </summary>
        [DataMember(Order = 11), FieldName("Line Items")]
        [Description("A collection of lines that detail items related to the invoice")]
        public List<InvoiceLineItem> LineItems { get; set; } = new List<InvoiceLineItem>();

        /// <summary>
        /// Payment allocations linked to the Invoice
        /// </summary>
        [DataMember(Order = 12), FieldName("Payment Allocations")]
        [Description("A collection of payments allocated to the invoice")]
        public List<InvoicePaymentAllocation> PaymentAllocations { get; set; } = new List<InvoicePaymentAllocation>();

        /// <summary>
        /// It is the discount amount that is offered to customer on the Sale account.
        /// Discount offered for payment before expiry of deadline.
        /// </summary>
        [DataMember(Order = 13), FieldName("Discount Amount")]
        [Description("The value, in the given invoice currency, of any discounts applied")]
        public decimal? TotalDiscount { get; set; }

        /// <summary>
        /// It contains any discounts offered.
        /// </summary>
        [DataMember(Order = 14), FieldName("Sub Total Amount")]
        [Description("The total amount of the invoice excluding any taxes")]
        public decimal? SubTotal { get; set; }

        /// <summary>
        /// Total amount of tax of the Sale Account.
        /// </summary>
        [DataMember(Order = 15), FieldName("Tax Amount"), Required]
        [Description("The total amount of tax on the invoice")]
        public decimal TotalTaxAmount { get; set; }

        /// <summary>
        /// Total amount of the Invoice including tax.
        /// </summary>
        [DataMember(Order = 16), FieldName("Total Amount"), Required]
        [Description("The amount of the invoice, inclusive of tax")]
        public decimal TotalAmount { get; set; }

        /// <summary>
        /// Total amount due of the Invoice.
        /// </summary>
        [DataMember(Order = 17), FieldName("Amount Due"), Required]
        [Description("The amount outstanding on the invoice")]
        public decimal AmountDue { get; set; }

        /// <summary>
        /// The amount of discount rate for the given terms of discount on all line items.
        /// </summary>
        [DataMember(Order = 18), FieldName("Discount Percentage")]
        [Description("The percentage rate of any discount that has been applied")]
        public decimal? DiscountPercentage { get; set; }

        /// <summary>
        /// The status of the current invoice.
        /// </summary>
        [DataMember(Order = 19), FieldName("Invoice Status"), Required]
        [Description("The current state of the invoice")]
        public InvoiceStatus Status { get; set; }

        /// <summary>
        /// The additional note attached to the invoice.
        /// </summary>
        [DataMember(Order = 20), FieldName("Note")]
        [Description("Note about the invoice")]
        public string Note { get; set; }

        /// <summary>
        /// True when the invoice survives only as a deleted placeholder. It needs an Id, Void
        /// status, a default issue date, no modified dates, no customer, no currency and a zero
        /// total. Unlike DirectTransaction, this check ignores line items, payment allocations,
        /// tax, amount due and note. A placeholder may therefore still hold the default empty
        /// lists.
        /// </summary>
        public bool IsSparseDeleted()
        {
            // Status must be exactly Void. A voided invoice that still has an issue date,
            // customer, currency or nonzero total remains a normal record.
            return Id != null 
                && Status == InvoiceStatus.Void
                && IssueDate == default 
                && ModifiedDate == null 
                && SourceModifiedDate == null
                && CustomerRef == null
                && Currency == null 
                && TotalAmount == 0;
        }
    }
}
