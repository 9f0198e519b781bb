using System.Collections.Generic;
using System.Runtime.Serialization;
using Dorvania.Infrastructure.Serialization;
using Dorvania.DataContracts.Datasets.DataInterfaces;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Dorvania.DataContracts.Datasets.DataInterfaces.Descriptions;

namespace Dorvania.DataContracts.Datasets
{
	/// <summary>
	/// A collection of credit notes for 'accounts payable' accounts (suppliers)
	/// </summary>
	[DataContract]
	public class BillCreditNoteDataset : IDataset
	{
		/// <summary>
		/// Serialized first, with the contract version after it. Each element must be a
		/// BillCreditNote, and the line items inside each note hold the amounts per nominal
		/// account.
		/// </summary>
		[DataMember(Order = 1), FieldName("Accounts Payable Credit Notes"), Description("A collection of credit notes for 'accounts payable' accounts (suppliers)")]
		public List<BillCreditNote> BillCreditNotes { get; set; }

		/// <summary>
		/// The version of the dataset that this content was created against
		/// </summary>
		[DataMember(Order = 2), FieldName("Dorvania Data Standard Version")]
		[ContractVersionDescription]
		public string ContractVersion { get; set; }

		/// <summary>
		/// DataContractSerializer does not run this constructor, so BillCreditNotes is null if it
		/// is absent from deserialized input.
		/// </summary>
		public BillCreditNoteDataset()
		{
			BillCreditNotes = new List<BillCreditNote>();
		}
	}

	/// <summary>
	/// A bill credit note can be thought of as a voucher issued by a supplier. 
	/// It can be applied against one or multiple bills to reduce their balance.
	/// </summary>
	[DataContract, FieldName("Accounts Payable Credit Note"), Description("A bill credit note can be thought of as a voucher issued by a supplier. It can be applied against one or multiple bills to reduce their balance.")]
	public class BillCreditNote : IDatasetEntity, IDatasetCanBeSparseDeleted, IDatasetHasSupplierRef, IDatasetCreditNote
	{
		/// <summary>
		/// The identifier for the credit note, unique for the company
		/// </summary>
		[DataMember(Order = 1), FieldName("Identifier"), Description("The identifier for the credit note, unique for the company")]
		public string Id { get; set; }

		/// <summary>
		/// User friendly reference for the credit note
		/// </summary>
		[DataMember(Order = 2), FieldName("Credit Note Number"), Description("User friendly reference for the credit note")]
		public string BillCreditNoteNumber { get; set; }

		/// <summary>
		/// Reference to the supplier company resource the credit note has been issued by.
		/// Null if the software has no notion of a supplier partner company.
		/// </summary>
		[DataMember(Order = 3), FieldName("Supplier Reference"), Description("Reference to the supplier the credit note has been issued by")]
		public SupplierRef SupplierRef { get; set; }

		/// <summary>
		/// The total amount of the credit note, inclusive of discounts and tax
		/// </summary>
		[DataMember(Order = 4), Required, FieldName("Total Amount"), Description("The total amount of the credit note, inclusive of discounts and tax")]
		public decimal TotalAmount { get; set; }

		/// <summary>
		/// The value, in the given credit note currency, of any discounts applied
		/// </summary>
		[DataMember(Order = 5), Required, FieldName("Discount Amount"), Description("The value, in the given credit note currency, of any discounts applied")]
		public decimal TotalDiscount { get; set; }

		/// <summary>
		/// The amount of the credit note, inclusive of discounts but exclusive of tax
		/// </summary>
		[DataMember(Order = 6), Required, FieldName("Sub Total Amount"), Description("The amount of the credit note, inclusive of discounts but exclusive of tax")]
		public decimal SubTotal { get; set; }

		/// <summary>
		/// The amount of tax for the credit note
		/// </summary>
		[DataMember(Order = 7), Required, FieldName("Tax Amount"), Description("The amount of tax for the credit note")]
		public decimal TotalTaxAmount { get; set; }

		/// <summary>
		/// The percentage rate of any discount that has been applied
		/// </summary>
		[DataMember(Order = 8), Required, FieldName("Discount Percentage"), Description("The percentage rate of any discount that has been applied")]
		public decimal DiscountPercentage { get; set; }

		/// <summary>
		/// Unused balance of total amount originally raised
		/// </summary>
		[DataMember(Order = 9), Required, FieldName("Remaining Credit"), Description("Unused balance of total amount originally raised")]
		public decimal RemainingCredit{ get; set; }

		/// <summary>
		/// The current state of a credit note
		/// </summary>
		[DataMember(Order = 10), Required, FieldName("Credit Note Status"), Description("The current state of a credit note")]
		public CreditNoteStatus Status { get; set; }

		/// <summary>
		/// The date the credit note was issued
		/// </summary>
		[DataMember(Order = 11), FieldName("Issue Date"), Description("The date the credit note was issued")]
		public System.DateTime IssueDate { get; set; }

		/// <summary>
		/// The date the credit note was allocated
		/// </summary>
		[DataMember(Order = 12), FieldName("Allocated On Date"), Description("The date the credit note was allocated")]
		public System.DateTime? AllocatedOnDate { get; set; }

		/// <summary>
		/// Currency of the credit note
		/// </summary>
		[DataMember(Order = 13), FieldName("Currency"), Description("Currency of the credit note")]
		public string Currency { get; set; }

		/// <summary>
		/// The exchange rate between the currency of the credit note and the base currency of the company that issued it
		/// </summary>
		[DataMember(Order = 14), FieldName("Currency Exchange Rate"), Description("The exchange rate between the currency of the credit note and the base currency of the company")]
		public decimal? CurrencyRate { get; set; }

		/// <summary>
		/// A collection of lines detailing the nominal, or ledger, accounts linked to a given credit note.
		/// </summary>
		[DataMember(Order = 15), FieldName("Line items"), Description("A collection of lines that detail items related to the credit note")]
		public List<BillCreditNoteLineItem> LineItems { get; set; }

		/// <summary>
		/// A collection of payments allocated to the credit note
		/// </summary>
		[DataMember(Order = 16), FieldName("Payment Allocations"), Description("A collection of payments that are allocated to (i.e. spend) the credit note")]
		public List<CreditNotePaymentAllocation> PaymentAllocations { get; set; }

		/// <summary>
		/// The date the record was last modified in Dorvania
		/// </summary>
		[DataMember(Order = 17), FieldName("Modified Date"), ModifiedDateDescription]
		public System.DateTime? ModifiedDate { get; set; }

		/// <summary>
		/// The date the record was last modified in the source software
		/// </summary>
		[DataMember(Order = 18), FieldName("Source Modified Date"), SourceModifiedDateDescription]
		public System.DateTime? SourceModifiedDate { get; set; }

		/// <summary>
		/// Note about the credit note
		/// </summary>
		[DataMember(Order = 19), FieldName("Note"), Description("Note about the credit note")]
		public string Note { get; set; }

		/// <summary>
		/// Like the other constructors in this model, this one is skipped during DataContract
		/// deserialization. LineItems and PaymentAllocations are therefore only guaranteed to be
		/// non-null on instances built in code.
		/// </summary>
		public BillCreditNote()
		{
			// The empty list means a new note has zero line items rather than a null collection.
			LineItems = new List<BillCreditNoteLineItem>();
			PaymentAllocations = new List<CreditNotePaymentAllocation>();
		}

		/// <summary>
		/// Determines whether this instance is sparse deleted.
		/// </summary>
		/// <returns><c>true</c> if this instance is sparse deleted; otherwise, <c>false</c>.</returns>
		public bool IsSparseDeleted()
		{
			// A deletion stub must keep its Id and have all of the following: null modified dates,
			// null number, null supplier and null currency; Status equal to Void; TotalAmount
			// exactly 0; and IssueDate left at its default of DateTime.MinValue. For example, a
			// note with Id "C9", Status Void and nothing else set returns true. Setting
			// TotalAmount to 0.01 or any real IssueDate makes it false. Status has to be set to
			// Void explicitly, because it is not null-checked like the other fields. Other
			// amounts, line items, allocations and Note are not examined, so their values do not
			// affect the result.
			return
				Id != null &&
				ModifiedDate == null &&
				BillCreditNoteNumber == null &&
				SourceModifiedDate == null &&
				SupplierRef == null &&
				Status == CreditNoteStatus.Void &&
				TotalAmount == 0m &&
				Currency == null &&
				IssueDate == default(System.DateTime);
		}
	}

	/// <summary>
	/// Detail of a item related to an accounts payable credit notes
	/// </summary>
	[DataContract, FieldName("Bill Credit Note Line Item"), Description("Detail of a item related to an accounts payable credit note")]
	public class BillCreditNoteLineItem : IDatasetLineItem, IDatasetHasAccountRef, IDatasetHasTaxRateRef, IDatasetItemCanBeTracked, IDatasetHasItemRef, IDatasetHasTracking, IDatasetHasDiscount
	{
		/// <summary>
		/// Friendly name of the goods or services credited
		/// </summary>
		[DataMember(Order = 1), FieldName("Description"), Description("Friendly name of the goods or services credited")]
		public string Description { get; set; }

		/// <summary>
		/// The price of each unit of goods or services
		/// </summary>
		[DataMember(Order = 2), Required, FieldName("Unit Amount"), Description("The price of each unit of goods or services")]
		public decimal UnitAmount { get; set; }

		/// <summary>
		/// The number of units of goods or services credited
		/// </summary>
		[DataMember(Order = 3), Required, FieldName("Quantity"), Description("The number of units of goods or services credited")]
		public decimal Quantity { get; set; }

		/// <summary>
		/// The value, in the given credit note currency, of any discounts applied
		/// </summary>
		[DataMember(Order = 4), FieldName("Discount Amount"), Description("The value, in the given credit note currency, of any discounts applied")]
		public decimal? DiscountAmount { get; set; }

		/// <summary>
		/// The amount of the line, inclusive of discounts but exclusive of tax
		/// </summary>
		[DataMember(Order = 5), FieldName("Sub Total Amount"), Description("The amount of the line, inclusive of discounts but exclusive of tax")]
		public decimal? SubTotal { get; set; }
		
		/// <summary>
		/// The amount of tax for the line
		/// </summary>
		[DataMember(Order = 6), FieldName("Tax Amount"), Description("The amount of tax for the line")]
		public decimal? TaxAmount { get; set; }

		/// <summary>
		/// The total amount of the line, inclusive of discounts and tax
		/// </summary>
		[DataMember(Order = 7), FieldName("Total Amount"), Description("The total amount of the line, inclusive of discounts and tax")]
		public decimal? TotalAmount { get; set; }

		/// <summary>
		/// Reference to the expense nominal, or ledger, account the credit note line is linked to 
		/// </summary>
		[DataMember(Order = 8), FieldName("Nominal Account Reference"), Description("Reference to the nominal account the line item is linked to")]
		public AccountRef AccountRef { get; set; }

		/// <summary>
		/// The percentage rate of any discount that has been applied
		/// </summary>
		[DataMember(Order = 9), FieldName("Discount Percentage"), Description("The percentage rate of any discount that has been applied")]
		public decimal? DiscountPercentage { get; set; }

		/// <summary>
		/// Reference to the tax rate code the credit note line is linked to 
		/// </summary>
		[DataMember(Order = 10), FieldName("Tax Rate Reference"), Description("Reference to the tax rate code the line item is linked to")]
		public TaxRateRef TaxRateRef { get; set; }

		/// <summary>
		/// Reference to the company product type, or inventory item, the credit note line is linked to
		/// </summary>
		[DataMember(Order = 11), FieldName("Item Reference"), Description("Reference to the product or service type, or inventory item, the line item is linked to")]
		public ItemRef ItemRef { get; set; }

		/// <summary>
		/// This is a collection of the names of the classes the credit note is tracked against. 
		/// </summary>
		[DataMember(Order = 12), FieldName("Tracking Category References"), Description("A collection of categories this line item is being tracked against")]
		public List<TrackingCategoryRef> TrackingCategoryRefs { get; set; }

		/// <summary>
		/// A collection of items this credit note line item is being tracked against
		/// </summary>
		[DataMember(Order = 13), FieldName("Accounts Payable Tracking"), Description("A collection of items this line item is being tracked against")]
		public AccountsPayableTracking Tracking { get; set; }

		/// <summary>
		/// Exposes the typed Tracking property through IDatasetHasTracking as IDatasetTracking.
		/// IgnoreDataMember keeps it out of serialization so tracking is not written twice, and
		/// NotMapped keeps it out of schema mapping. Both ways of reading tracking always return
		/// the same object.
		/// </summary>
		[IgnoreDataMember, NotMapped]
		IDatasetTracking IDatasetHasTracking.Tracking => Tracking;
	}
}
