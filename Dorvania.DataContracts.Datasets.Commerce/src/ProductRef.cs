/*
 * Pairs a product's Id with its Name, a short form of Product without variants, dates or status;
 * its Id carries the same field name and description as Product.Id.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using Dorvania.Infrastructure.Serialization;

namespace Dorvania.DataContracts.Datasets.Commerce
{
    [DataContract]
    [FieldName("Product Ref")]
    [Description("A reference to the id of the product total sold")]
    public class ProductRef
    {
        [DataMember(Order = 100)]
        [FieldName("Product Id")]
        [Description("Id of the Product")]
        public string Id { get; set; }

        [DataMember(Order = 200)]
        [FieldName("Product Name")]
        [Description("Name of the Product")]
        public string Name { get; set; }
    }
}
