/*
 * A bill line item as a data contract. Each member carries a DataMember order, a display field
 * name and a description. Unit Amount and Quantity are Required plain decimals, while the
 * discount, subtotal, tax and total amounts are nullable. Of the dataset interfaces the class
 * takes part in, only the tracking one is implemented explicitly, and it exposes the
 * payable-specific Tracking as the general IDatasetTracking.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;
using Dorvania.DataContracts.Datasets.DataInterfaces;
using Dorvania.Infrastructure.Serialization;

namespace Dorvania.DataContracts.Datasets
{
	/// <summary>
	/// Detail of a item related to a bill
	/// </summary>
	[DataContract, FieldName("Bill Line Item"), Description("Detail of a item related to a bill")]
	public class BillLineItem : IDatasetLineItem, IDatasetHasAccountRef, IDatasetHasTaxRateRef, IDatasetItemCanBeTracked, IDatasetHasItemRef, IDatasetHasTracking, IDatasetHasDiscount
	{
		[DataMember(Order = 1), FieldName("Description"), Description("Friendly name of the goods or services purchased")]
		public string Description { get; set; }

		[DataMember(Order = 2), Required, FieldName("Unit Amount"), Description("The price of each unit of goods or services")]
		public decimal UnitAmount { get; set; }

		[DataMember(Order = 3), Required, FieldName("Quantity"), Description("The number of units of goods or services purchased")]
		public decimal Quantity { get; set; }

		/// <summary>
		/// The amounts from here on are nullable, so an amount that is not given stays null instead
		/// of turning into zero.
		/// </summary>
		[DataMember(Order = 4), FieldName("Discount Amount"), Description("The value, in the given bill currency, of any discounts applied")]
		public decimal? DiscountAmount { get; set; }

		[DataMember(Order = 5), FieldName("Sub Total Amount"), Description("The amount of the line, inclusive of discounts but exclusive of tax")]
		public decimal? SubTotal { get; set; }

		[DataMember(Order = 6), FieldName("Tax Amount"), Description("The amount of tax for the line")]
		public decimal? TaxAmount { get; set; }

		[DataMember(Order = 7), FieldName("Total Amount"), Description("The total amount of the line, inclusive of discounts and tax")]
		public decimal? TotalAmount { get; set; }

		[DataMember(Order = 8), FieldName("Nominal Account Reference"), Description("Reference to the nominal account the line item is linked to")]
		public AccountRef AccountRef { get; set; }

		/// <summary>
		/// The DataMember Order, not where the property stands in the class, sets this member's
		/// place when the contract is serialized; the percentage therefore comes after the account
		/// reference.
		/// </summary>
		[DataMember(Order = 9), FieldName("Discount Percentage"), Description("The percentage rate of any discount that has been applied")]
		public decimal? DiscountPercentage { get; set; }

		[DataMember(Order = 10), FieldName("Tax Rate Reference"), Description("Reference to the tax rate code the line item is linked to")]
		public TaxRateRef TaxRateRef { get; set; }

		[DataMember(Order = 11), FieldName("Item Reference"), Description("Reference to the product or service type, or inventory item, the line item is linked to")]
		public ItemRef ItemRef { get; set; }

		/// <summary>
		/// Nothing here creates the list, so it may be null as well as empty.
		/// </summary>
		[DataMember(Order = 12), FieldName("Tracking Category References"), Description("A collection of categories this line item is being tracked against")]
		public List<TrackingCategoryRef> TrackingCategoryRefs { get; set; }

		[DataMember(Order = 13), FieldName("Accounts Payable Tracking"), Description("A collection of items this line item is being tracked against")]
		public AccountsPayableTracking Tracking { get; set; }

		/// <summary>
		/// Implemented explicitly so the class keeps its typed AccountsPayableTracking property
		/// while the interface sees the same object as IDatasetTracking. IgnoreDataMember and
		/// NotMapped keep this second view out of serialization and out of the mapped schema, so
		/// only the concrete Tracking member is written.
		/// </summary>
		[IgnoreDataMember, NotMapped]
		IDatasetTracking IDatasetHasTracking.Tracking => Tracking;
	}
}
