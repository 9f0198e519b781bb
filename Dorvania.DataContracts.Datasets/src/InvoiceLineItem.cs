using Dorvania.Infrastructure.Serialization;
using Dorvania.DataContracts.Datasets.DataInterfaces;
using Dorvania.DataContracts.Datasets.DataInterfaces.Descriptions;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;

namespace Dorvania.DataContracts.Datasets
{
    /// <summary>
    /// Invoice line. The amounts and discount fields are nullable and are not derived from one
    /// another here. For example, a line of 2 units at 50.00 with DiscountAmount 10.00 could carry
    /// SubTotal 90.00, but only if the source supplied it. TrackingCategoryRefs has no initializer
    /// and may be null, unlike on direct transaction lines. Tracking holds the receivables-specific
    /// tracking data.
    /// </summary>
    [DataContract, FieldName("Invoice Line Item")]
    [Description("Detail of a item related to an accounts receivable invoice")]
    public class InvoiceLineItem : IDatasetLineItem, IDatasetHasAccountRef, IDatasetHasTaxRateRef, IDatasetItemCanBeTracked, IDatasetHasItemRef, IDatasetHasTracking, IDatasetHasDiscount
    {
        /// <summary>
        /// Unit description of the product or service.
        /// </summary>
        [DataMember(Order = 1), FieldName("Description")]
        [Description("Friendly name of the goods or services purchased")]
        public string Description { get; set; }

        /// <summary>
        /// It is the unit amount of the product or service. e.g. item price, rate of service.
        /// </summary>
		[DataMember(Order = 2), FieldName("Unit Amount"), Required]
        [Description("The price of each unit of goods or services")]
        public decimal UnitAmount { get; set; }

        /// <summary>
        /// It is the quantity of the product or service. e.g. item quantity, hours worked.
        /// </summary>
		[DataMember(Order = 3), FieldName("Quantity"), Required]
        [Description("The number of units of goods or services purchased")]
        public decimal Quantity { get; set; }

		/// <summary>
		/// The discount amount of the distinct line item.
		/// </summary>
		[DataMember(Order = 4), FieldName("Discount Amount")]
        [Description("The value, in the given invoice currency, of any discounts applied")]
        public decimal? DiscountAmount { get; set; }

		/// <summary>
		/// The amount of the line, inclusive of discounts but exclusive of tax.
		/// </summary>
		[DataMember(Order = 5), FieldName("Sub Total Amount")]
        [Description("The amount of the line, inclusive of discounts but exclusive of tax")]
        public decimal? SubTotal { get; set; }

        /// <summary>
        /// It is the tax amount of the distinct line item and is deduced from the tax rate.
        /// </summary>
		[DataMember(Order = 6), FieldName("Tax Amount")]
        [Description("The amount of tax for the line")]
        public decimal? TaxAmount { get; set; }

		/// <summary>
		/// The total amount of the line, inclusive of discounts and tax.
		/// </summary>
		[DataMember(Order = 7), FieldName("Total Amount")]
        [Description("The total amount of the line, inclusive of discounts and tax")]
        public decimal? TotalAmount { get; set; }

		/// <summary>
		/// Reference to the nominal account for the line.
		/// </summary>
		[DataMember(Order = 8), FieldName("Nominal Account Reference")]
        [Description("Reference to the nominal account the line item is linked to")]
        public AccountRef AccountRef { get; set; }

		/// <summary>
		/// It is a discount percentage on the distinct line item applicable before calculating tax rate for the invoice.
		/// </summary>
		[DataMember(Order = 9), FieldName("Discount Percentage")]
        [Description("The percentage rate of any discount that has been applied")]
        public decimal? DiscountPercentage { get; set; }

        /// <summary>
        /// Reference to the tax rate for the line.
        /// </summary>
        [DataMember(Order = 10), FieldName("Tax Rate Reference")]
        [Description("Reference to the tax rate code the line item is linked to")]
        public TaxRateRef TaxRateRef { get; set; }

        /// <summary>
        /// Reference linked to the item.
        /// </summary>
        [DataMember(Order = 11), FieldName("Item Reference")]
        [Description("Reference to the product or service type, or inventory item, the line item is linked to")]
        public ItemRef ItemRef { get; set; }

        /// <summary>
        /// List of tracking category / department information.
        /// </summary>
        [DataMember(Order = 12), FieldName("Tracking Category References")]
        [Description("A collection of categories this item is being tracked against")]
        public List<TrackingCategoryRef> TrackingCategoryRefs { get; set; }

		/// <summary>
		/// Item that line items are being tracked against.
		/// </summary>
		[DataMember(Order = 13), FieldName("Accounts Receivable Tracking")]
        [Description("A collection of items this line item is being tracked against")]
        public AccountsReceivableTracking Tracking { get; set; }

        /// <summary>
        /// Explicit interface implementation that exposes Tracking through IDatasetHasTracking.
        /// NotMapped and IgnoreDataMember keep it out of storage mapping and serialization, so the
        /// data is written only once, under the concrete Tracking member.
        /// </summary>
        [NotMapped]
        [IgnoreDataMember]
        IDatasetTracking IDatasetHasTracking.Tracking => Tracking;
    }
}
