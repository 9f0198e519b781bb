/*
 * Holds one line of a purchase order: what was ordered, links to an account, an item, tracking
 * categories and a tax rate, and the money figures for the line. It implements the interfaces for
 * tax rate, item and account references and for tracking. Every amount is stored as given, and
 * nothing here computes SubTotal, TaxAmount or TotalAmount from UnitAmount, Quantity or the
 * discounts.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Dorvania.Infrastructure.Serialization;
using Dorvania.DataContracts.Datasets.DataInterfaces;

namespace Dorvania.DataContracts.Datasets
{
    [DataContract]
    [FieldName("Purchase Order Line Item")]
    [System.ComponentModel.Description("Collection of items that relate to the purchase order")]
    public class PurchaseOrderLineItem : IDatasetHasTaxRateRef, IDatasetHasItemRef, IDatasetHasAccountRef, IDatasetItemCanBeTracked
    {
        [DataMember(Order = 100)]
        [FieldName("Description")]
        [System.ComponentModel.Description("Friendly name for the goods that have been ordered")]
        public string Description { get; set; }

        [DataMember(Order = 200)]
        [FieldName("Account Reference")]
        [System.ComponentModel.Description("Reference to the account to which the line item is linked")]
        public AccountRef AccountRef { get; set; }

        [DataMember(Order = 300)]
        [FieldName("Item Reference")]
        [System.ComponentModel.Description("Reference to the product or inventory item to which the line item is linked")]
        public ItemRef ItemRef { get; set; }

        /// <summary>
        /// This class has no constructor, so unlike the dataset lists this one stays null until it
        /// is assigned.
        /// </summary>
        [DataMember(Order = 400)]
        [FieldName("Tracking Category References")]
        [System.ComponentModel.Description("Reference to the tracking categories to which the line item is linked")]
        public List<TrackingCategoryRef> TrackingCategoryRefs { get; set; }

        [DataMember(Order = 500)]
        [FieldName("Unit Amount")]
        [System.ComponentModel.Description("Price of each unit of the goods")]
        public decimal UnitAmount { get; set; }

        [DataMember(Order = 600)]
        [FieldName("Quantity")]
        [System.ComponentModel.Description("Number of units of the goods that have been ordered")]
        public decimal Quantity { get; set; }

        [DataMember(Order = 700)]
        [FieldName("Discount Amount")]
        [System.ComponentModel.Description("Value of any discounts applied")]
        public decimal DiscountAmount { get; set; }

        /// <summary>
        /// Per its description, this is a value from 0 to 100, so 10 means ten percent; a unit
        /// amount of 20 at 10 percent gives 18 per unit. The range is not checked here.
        /// </summary>
        [DataMember(Order = 800)]
        [FieldName("Discount Percentage")]
        [System.ComponentModel.Description("Percentage rate (from 0 to 100) of any discounts applied to the unit amount")]
        public decimal DiscountPercentage { get; set; }

        /// <summary>
        /// Per the descriptions, discounts are included and tax is excluded. For example, a
        /// quantity of 5 at a unit amount of 20 with a 10 percent discount gives a sub total of 90.
        /// </summary>
        [DataMember(Order = 900)]
        [FieldName("Sub Total")]
        [System.ComponentModel.Description("Amount of the line, inclusive of discounts but exclusive of tax")]
        public decimal SubTotal { get; set; }

        [DataMember(Order = 1000)]
        [FieldName("Tax Amount")]
        [System.ComponentModel.Description("Amount of tax for the line")]
        public decimal TaxAmount { get; set; }

        [DataMember(Order = 1100)]
        [FieldName("Tax Rate Reference")]
        [System.ComponentModel.Description("Reference to the tax rate to which the line item is linked")]
        public TaxRateRef TaxRateRef { get; set; }

        /// <summary>
        /// Per the descriptions, this is SubTotal plus TaxAmount; continuing the example, tax of 18
        /// on a sub total of 90 gives 108.
        /// </summary>
        [DataMember(Order = 1200)]
        [FieldName("Total Amount")]
        [System.ComponentModel.Description("The total amount of the line, inclusive of discounts and tax")]
        public decimal TotalAmount { get; set; }
    }
}
