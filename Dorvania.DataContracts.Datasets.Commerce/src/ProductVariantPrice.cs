/*
 * Gives a variant's unit price in one currency, and ProductVariant.Prices holds a list of these.
 * The currency is a free string, so nothing here checks its format or rejects two entries for the
 * same one.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using Dorvania.Infrastructure.Serialization;

namespace Dorvania.DataContracts.Datasets.Commerce
{
    [DataContract]
    [FieldName("Product Price")]
    [Description("A price for a product variant in a given currency")]
    public class ProductVariantPrice
    {
        [DataMember(Order = 100)]
        [FieldName("Currency")]
        [Description("Currency for this price")]
        public string Currency { get; set; }

        [DataMember(Order = 200)]
        [FieldName("UnitPrice")]
        [Description("Unit price")]
        public decimal UnitPrice { get; set; }
    }
}
