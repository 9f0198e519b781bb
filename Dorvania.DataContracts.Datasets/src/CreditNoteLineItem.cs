/*
 * Describes one line of a credit note: its price, quantity, optional totals and discount,
 * references to an account, tax rate and item, and its tracking. It exposes its
 * AccountsReceivableTracking through IDatasetHasTracking as IDatasetTracking, and keeps that alias
 * out of serialization and mapping. No member is computed from another.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

using System.ComponentModel.DataAnnotations.Schema;
using Dorvania.DataContracts.Datasets.DataInterfaces;
using Dorvania.DataContracts.Datasets.DataInterfaces.Descriptions;
using Dorvania.Infrastructure.Serialization;


namespace Dorvania.DataContracts.Datasets
{
    [DataContract]
    [FieldName("Credit Note Line Item")]
    [Description("Detail of a item related to an accounts receivable credit note")]
    public class CreditNoteLineItem : IDatasetLineItem, IDatasetHasAccountRef, IDatasetHasTaxRateRef, IDatasetItemCanBeTracked, IDatasetHasItemRef, IDatasetHasTracking, IDatasetHasDiscount
    {
        [DataMember(Order = 1)]
        [FieldName("Description")]
        [Description("Friendly name of the goods or services credited")]
        public string Description { get; set; }

        /// <summary>
        /// UnitAmount and Quantity are non-nullable, so they default to 0 when unset, while the
        /// discount, subtotal, tax and total members are nullable and stay null when the source
        /// gives none.
        /// </summary>
        [DataMember(Order = 2)]
        [FieldName("Unit Amount")]
        [Description("The price of each unit of goods or services")]
        [Required]
        public decimal UnitAmount { get; set; }

        [DataMember(Order = 3)]
        [FieldName("Quantity")]
        [Description("The number of units of goods or services credited")]
        [Required]
        public decimal Quantity { get; set; }

        /// <summary>
        /// These amounts are stored as given with no cross-check. By their descriptions, 2 units at
        /// 10 with a discount of 5 and tax of 3 would carry a SubTotal of 15 and a TotalAmount of
        /// 18.
        /// </summary>
        [DataMember(Order = 4)]
        [FieldName("Discount Amount")]
        [Description("The value, in the given credit note currency, of any discounts applied")]
        public decimal? DiscountAmount { get; set; }

        [DataMember(Order = 5)]
        [FieldName("Sub Total Amount")]
        [Description("The amount of the line, inclusive of discounts but exclusive of tax")]
        public decimal? SubTotal { get; set; }

        [DataMember(Order = 6)]
        [FieldName("Tax Amount")]
        [Description("The amount of tax for the line")]
        public decimal? TaxAmount { get; set; }

        [DataMember(Order = 7)]
        [FieldName("Total Amount")]
        [Description("The total amount of the line, inclusive of discounts and tax")]
        public decimal? TotalAmount { get; set; }

        [DataMember(Order = 8)]
        [FieldName("Nominal Account Reference")]
        [Description("Reference to the nominal account the line item is linked to")]
        public AccountRef AccountRef { get; set; }

        [DataMember(Order = 9)]
        [FieldName("Discount Percentage")]
        [Description("The percentage rate of any discount that has been applied")]
        public decimal? DiscountPercentage { get; set; }

        [DataMember(Order = 10)]
        [FieldName("Tax Rate Reference")]
        [Description("Reference to the tax rate code the line item is linked to")]
        public TaxRateRef TaxRateRef { get; set; }

        [DataMember(Order = 11)]
        [FieldName("Item Reference")]
        [Description("Reference to the product or service type, or inventory item, the line item is linked to")]
        public ItemRef ItemRef { get; set; }

        /// <summary>
        /// The class has no constructor, so TrackingCategoryRefs is null unless it is assigned.
        /// </summary>
        [DataMember(Order = 12)]
        [FieldName("Tracking Category References")]
        [Description("A collection of categories ths item is being tracked against")]
        public List<TrackingCategoryRef> TrackingCategoryRefs { get; set; }

        [DataMember(Order = 13)]
        [FieldName("Accounts Receivable Tracking")]
        [Description("A collection of items this line item is being tracked against")]
        public AccountsReceivableTracking Tracking { get; set; }

        /// <summary>
        /// This is an explicit interface implementation: callers holding IDatasetHasTracking get
        /// the same Tracking object, typed as IDatasetTracking. IgnoreDataMember keeps it out of
        /// the serialized form and NotMapped keeps Entity Framework from mapping it, so only the
        /// concrete Tracking member is stored.
        /// </summary>
        [NotMapped]
        [IgnoreDataMember]
        IDatasetTracking IDatasetHasTracking.Tracking => Tracking;

    }
}
