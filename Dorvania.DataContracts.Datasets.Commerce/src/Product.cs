/*
 * Describes a product record for a dataset: identity, naming, a gift-card flag, a list of
 * ProductVariant entries each carrying its own prices, creation and modification times, and a
 * ProductStatus. Only members marked DataMember take part in serialization, in ascending Order.
 * The gaps of 100 leave room to add members between existing ones without renumbering.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Dorvania.DataContracts.Datasets.DataInterfaces;
using Dorvania.DataContracts.Datasets.DataInterfaces.Descriptions;
using Dorvania.Infrastructure.Serialization;

namespace Dorvania.DataContracts.Datasets.Commerce
{
    [DataContract]
    [FieldName("Product")]
    [Description("A product total sold")]
    public class Product : IDatasetEntity
    {
        [DataMember(Order = 100)]
        [FieldName("Product Id")]
        [Description("Id of the Product")]
        public string Id { get; set; }

        [DataMember(Order = 200)]
        [FieldName("Categorization")]
        [Description("Categorization")]
        public string Categorization { get; set; }

        [DataMember(Order = 300)]
        [FieldName("Name")]
        [Description("Name of products sold")]
        public string Name { get; set; }

        [DataMember(Order = 400)]
        [FieldName("Description")]
        [Description("Description of products sold")]
        public string Description { get; set; }

        [DataMember(Order = 500)]
        [FieldName("Gift Card Order")]
        [Description("Denotes if this product is a gift card or voucher like product")]
        public bool IsGiftCard { get; set; }

        /// <summary>
        /// No constructor sets this list, so it stays null until assigned or filled from serialized
        /// data.
        /// </summary>
        [DataMember(Order = 600)]
        [FieldName("Product Variants")]
        [Description("The variants this product has")]
        public List<ProductVariant> Variants { get; set; }

        /// <summary>
        /// Not nullable, so if never set it holds DateTime.MinValue, unlike the two nullable dates
        /// below, which stay null.
        /// </summary>
        [DataMember(Order = 700)]
        [FieldName("Created Date")]
        [Description("The date this product was created in the originating system")]
        public DateTime CreatedDate { get; set; }

        [DataMember(Order = 800)]
        [FieldName("Modified Date")]
        [ModifiedDateDescription]
        public DateTime? ModifiedDate { get; set; }

        [DataMember(Order = 900)]
        [FieldName("Source Modified Date")]
        [SourceModifiedDateDescription]
        public DateTime? SourceModifiedDate { get; set; }

        /// <summary>
        /// An unset status defaults to ProductStatus.Unknown, the enum's zero member.
        /// </summary>
        [DataMember(Order = 1000)]
        [FieldName("Status")]
        [Description("The status of the product")]
        public ProductStatus Status { get; set; }
    }
}
