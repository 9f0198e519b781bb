/*
 * Describes one variant of a product, as held in Product.Variants: inventory quantity, tax
 * settings, a list of per-currency prices, a shipping flag and a creation time. Members serialize
 * in ascending Order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Dorvania.Infrastructure.Serialization;

namespace Dorvania.DataContracts.Datasets.Commerce
{
    [DataContract]
    [FieldName("ProductVariant")]
    [Description("A variation on a product")]
    public class ProductVariant
    {
        [DataMember(Order = 100)]
        [FieldName("Id")]
        [Description("Id of the Product Variant")]
        public string Id { get; set; }

        [DataMember(Order = 200)]
        [FieldName("Name")]
        [Description("Name of the Product Variant")]
        public string Name { get; set; }

        /// <summary>
        /// Decimal rather than integer, so fractional stock amounts can be stored.
        /// </summary>
        [DataMember(Order = 300)]
        [FieldName("Quantity")]
        [Description("Inventory Quantity")]
        public decimal Quantity { get; set; }

        [DataMember(Order = 400)]
        [FieldName("TaxEnabled")]
        [Description("Is tax enabled for this variant")]
        public bool IsTaxEnabled { get; set; }

        /// <summary>
        /// Not checked against IsTaxEnabled, so a value can be present whatever the flag says.
        /// </summary>
        [DataMember(Order = 500)]
        [FieldName("VatPercentage")]
        [Description("Vat Percentage for this variant if tax is enabled")]
        public decimal VatPercentage { get; set; }

        /// <summary>
        /// Left null unless assigned, as no constructor initializes it.
        /// </summary>
        [DataMember(Order = 600)]
        [FieldName("Prices")]
        [Description("Product prices in different currencies")]
        public List<ProductVariantPrice> Prices { get; set; }

        [DataMember(Order = 700)]
        [FieldName("Shipping Required")]
        [Description("Denotes if this product is a gift card or voucher like product")]
        public bool ShippingRequired { get; set; }

        /// <summary>
        /// Defaults to DateTime.MinValue when never set, since it is not nullable.
        /// </summary>
        [DataMember(Order = 800)]
        [FieldName("Created Date")]
        [Description("The date this product variant was created in the originating system")]
        public DateTime CreatedDate { get; set; }
    }
}
