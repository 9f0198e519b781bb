using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Dorvania.Infrastructure.Serialization;
using Dorvania.DataContracts.Datasets.DataInterfaces;
using Dorvania.DataContracts.Datasets.DataInterfaces.Descriptions;

namespace Dorvania.DataContracts.Datasets
{
    /// <summary>
    /// Bill contract
    /// </summary>
    [DataContract]
    [FieldName("Bill")]
    [Description("A bill is an itemised record of goods purchased from or services provided by a supplier")]
    public class Bill : IDatasetEntity, IDatasetHasSupplierRef, IDatasetCanBeSparseDeleted
    {
        /// <summary>
        /// The identifier for the bill, unique for the company
        /// </summary>
        [DataMember(Order = 100)]
        [FieldName("Identifier")]
        [Description("The identifier for the bill, unique for the company")]
        public string Id { get; set; }

        /// <summary>
        /// User friendly reference for the bill
        /// </summary>
        [DataMember(Order = 200)]
        [FieldName("Reference")]
        [Description("User friendly reference for the bill")]
        public string Reference { get; set; }
        
        /// <summary>
        /// Reference to the supplier the bill has been received from
        /// </summary>
        [DataMember(Order = 300)]
        [FieldName("Supplier Reference")]
        [Description("Reference to the supplier the bill has been received from")]
        public SupplierRef SupplierRef { get; set; }

        /// <summary>
        /// Reference to the purchase order the bill was created from.
        /// </summary>
        [DataMember(Order = 400)]
        [FieldName("Purchase Order Reference")]
        [Description("Reference to the purchase order the bill was created from.")]
        public PurchaseOrderRef PurchaseOrderRef { get; set; }
        
        /// <summary>
        /// List of References to the purchase order the bill was created from.
        /// </summary>
        [DataMember(Order = 450)]
        [FieldName("Purchase Order References")]
        [Description("List of References to the purchase order the bill was created from.")]
        public List<PurchaseOrderRef> PurchaseOrderRefs { get; set; }

        /// <summary>
        /// The date of the bill as recorded in the originating system.
        /// </summary>
        [DataMember(Order = 500)]
        [FieldName("Issue Date")]
        [Required]
        [Description("The date of the bill as recorded in the originating system.")]
        public DateTime IssueDate { get; set; }

        /// <summary>
        /// The date the bill is due to be paid by
        /// </summary>
        [DataMember(Order = 600)]
        [FieldName("Due Date")]
        [Description("The date the bill is due to be paid by")]
        public DateTime? DueDate { get; set; }

        /// <summary>
        /// Currency of the bill
        /// </summary>
        [DataMember(Order = 700)]
        [FieldName("Currency")]
        [Description("Currency of the bill")]
        public string Currency { get; set; }

        /// <summary>
        /// The exchange rate between the currency of the bill and the base currency of the company
        /// </summary>
        [DataMember(Order = 800)]
        [FieldName("Currency Exchange Rate")]
        [Description("The exchange rate between the currency of the bill and the base currency of the company")]
        public decimal? CurrencyRate { get; set; }

        /// <summary>
        /// A collection of lines that detail items related to the bill
        /// </summary>
        [DataMember(Order = 900)]
        [FieldName("Line Items")]
        [Description("A collection of lines that detail items related to the bill")]
        public List<BillLineItem> LineItems { get; set; }

        /// <summary>
        /// The current state of the bill
        /// </summary>
        [DataMember(Order = 1000)]
        [FieldName("Bill Status")]
        [Required]
        [Description("The current state of the bill")]
        public BillStatus Status { get; set; }

        /// <summary>
        /// The total amount of the bill excluding any taxes
        /// </summary>
        [DataMember(Order = 1100)]
        [FieldName("Sub Total Amount")]
        [Required]
        [Description("The total amount of the bill excluding any taxes")]
        public decimal SubTotal { get; set; }

        /// <summary>
        /// The total amount of tax on the bill
        /// </summary>
        [DataMember(Order = 1200)]
        [FieldName("Tax Amount")]
        [Required]
        [Description("The total amount of tax on the bill")]
        public decimal TaxAmount { get; set; }

        /// <summary>
        /// The amount of the bill, inclusive of tax
        /// </summary>
        [DataMember(Order = 1300)]
        [FieldName("Total Amount")]
        [Required]
        [Description("The amount of the bill, inclusive of tax")]
        public decimal TotalAmount { get; set; }

        /// <summary>
        /// The amount outstanding on the bill
        /// </summary>
        [DataMember(Order = 1400)]
        [FieldName("Amount Due")]
        [Description("The amount outstanding on the bill")]
        public decimal? AmountDue { get; set; }

        /// <summary>
        /// The date the bill was last modified in Dorvania
        /// </summary>
        [DataMember(Order = 1500)]
        [FieldName("Modified Date")]
        [ModifiedDateDescription]
        public DateTime? ModifiedDate { get; set; }

        /// <summary>
        /// The date the bill was last modified in the underlying integration platform
        /// </summary>
        [DataMember(Order = 1600)]
        [FieldName("Source Modified Date")]
        [SourceModifiedDateDescription]
        public DateTime? SourceModifiedDate { get; set; }

        /// <summary>
        /// Note about the bill
        /// </summary>
        [DataMember(Order = 1700)]
        [FieldName("Note")]
        [Description("Note about the bill")]
        public string Note { get; set; }

        /// <summary>
        /// A collection of payments allocated to the bill
        /// </summary>
        [DataMember(Order = 1800)]
        [FieldName("Payment Allocations")]
        [Description("A collection of payments allocated to the bill")]
        public List<DetailedPaymentAllocation> PaymentAllocations { get; set; }

        /// <summary>
        /// Instantiates a new instance of the <see cref="Bill"/> class
        /// </summary>
        public Bill()
        {
            // Only LineItems and PaymentAllocations are created here; PurchaseOrderRefs stays
            // null, so code reading it needs a null check even on a freshly constructed bill.
            LineItems = new List<BillLineItem>();
            // Empty rather than null so a bill with no payments can be built and written without
            // allocations. DataContractSerializer skips constructors, so deserialized bills may
            // still hold null in either list.
            PaymentAllocations = new List<DetailedPaymentAllocation>();
        }

        /// <summary>
        /// True only for a voided bill stripped down to its Id. Status is the one checked field
        /// that must hold a specific value rather than a default, so a bill with every other
        /// checked field empty but any other status is not sparse-deleted. A null Id always gives
        /// false.
        /// </summary>
        public bool IsSparseDeleted()
        {
            // Fields outside this list, such as DueDate, LineItems, SubTotal, TaxAmount,
            // AmountDue, Note and PaymentAllocations, do not affect the result. IssueDate must be
            // exactly default(DateTime), and TotalAmount compares by value, so 0.00m passes.
            // Example: Id "b1", Status Void and all else unset gives true; setting Currency or a
            // SupplierRef makes it false.
            return Id != null &&
                   Status == BillStatus.Void &&
                   Currency == null &&
                   IssueDate == default &&
                   ModifiedDate == null &&
                   Reference == null &&
                   SourceModifiedDate == null &&
                   SupplierRef == null &&
                   TotalAmount == decimal.Zero;
        }
    }
}
