/*
 * Defines one line of an Order and the discounts allocated to it. An OrderLineItem records
 * quantity, unit price, tax percentage and the line's tax and total amounts. It points to the
 * product, and to a variant, through two ProductRef values, and lists DiscountAllocation entries
 * naming each discount and its amount. Nothing here computes totals from quantity and price.
 */
using System.Collections.Generic;

// ReSharper disable once CheckNamespace
namespace Dorvania.DataContracts.Datasets.Commerce
{
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using Dorvania.Infrastructure.Serialization;

    [DataContract]
    [FieldName("Order Line Item")]
    [Description("Detail of a item related to an order")]
    public class OrderLineItem
    {
        [DataMember(Order = 100)]
        [FieldName("Id")]
        [Description("Id of the order line item,")]
        public string Id { get; set; }
        
        [DataMember(Order = 200)]
        [FieldName("Quantity")]
        [Description("Number of products sold")]
        public decimal Quantity { get; set; }
        
        /// <summary>
        /// The property name and the FieldName differ here, so code and field listings use
        /// different names for the same value.
        /// </summary>
        [DataMember(Order = 300)] 
        [FieldName("VatPercentage")]
        [Description("The Vat Percentage of the products sold")]
        public decimal TaxPercentage { get; set; }
        
        /// <summary>
        /// Because tax and discounts are folded in, this need not equal Quantity times UnitPrice.
        /// </summary>
        [DataMember(Order = 400)]
        [FieldName("TotalAmount")]
        [Description("Total amount of the products sold (tax and discount inclusive)")]
        public decimal TotalAmount { get; set; }

        [DataMember(Order = 500)]
        [FieldName("TaxAmount")]
        [Description("Total tax for the order line")]
        public decimal TotalTaxAmount { get; set; }

        [DataMember(Order = 600)]
        [FieldName("UnitPrice")]
        [Description("Price per unit of goods or service")]
        public decimal UnitPrice { get; set; }
        
        [DataMember(Order = 700)]
        [FieldName("Product Ref")]
        [Description("Ref of the Product")]
        public ProductRef ProductRef { get; set; }
        
        /// <summary>
        /// Uses the same ProductRef type as the product itself, so a variant is referenced the same
        /// way; it is null when unassigned.
        /// </summary>
        [DataMember(Order = 800)]
        [FieldName("Product Variant Ref")]
        [Description("Ref of the Product Variant")]
        public ProductRef ProductVariantRef { get; set; }

        [DataMember(Order = 900)]
        [FieldName("Discount Allocations")]
        [Description("Discount Allocations for the line item")]
        public List<DiscountAllocation> DiscountAllocations { get; set; }
    }
    
    /// <summary>
    /// Has no Id; an allocation exists only as an entry in its line item's DiscountAllocations
    /// list.
    /// </summary>
    [DataContract]
    [FieldName("Discount Allocation")]
    [Description("Information on discounts allocation to an order line item")]
    public class DiscountAllocation
    {
        [DataMember(Order = 100)]
        [FieldName("Name")]
        [Description("Name of the discount")]
        public string Name { get; set; }
        
        [DataMember(Order = 200)] 
        [FieldName("TotalAmount")]
        [Description("Total Amount of the discount allocation")]
        public decimal TotalAmount { get; set; }
    }
}
