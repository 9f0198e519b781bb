/*
 * Describes one product or service that a company buys, sells or both, with identity, status,
 * type, timestamps and optional bill-side and invoice-side details. IsSparseDeleted lets callers
 * recognise an item that arrives with only its identifier and an archived status. The DataMember
 * Order values are spaced by hundreds, which fixes the serialized order and leaves room between
 * members, as the 650 slot for Type shows.
 */
using Dorvania.DataContracts.Datasets.DataInterfaces;
using Dorvania.DataContracts.Datasets.DataInterfaces.Descriptions;
using Dorvania.Infrastructure.Serialization;
using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace Dorvania.DataContracts.Datasets
{
    [DataContract]
    [FieldName("Item")]
    [Description("An item includes details about a product or service that is provided to customers, or provided by suppliers")]
    public class Item : IDatasetEntity, IDatasetCanBeSparseDeleted
    {
        [DataMember(Order = 100)]
        [FieldName("Identifier")]
        [Description("The identifier for the item, unique per company")]
        public string Id { get; set; }

        [DataMember(Order = 200)]
        [FieldName("Name")]
        [Description("The name for the item")]
        public string Name { get; set; }

        [DataMember(Order = 300)]
        [FieldName("Code")]
        [Description("A user friendly reference for the item")]
        public string Code { get; set; }

        [DataMember(Order = 400)]
        [FieldName("Modified Date")]
        [ModifiedDateDescription]
        public DateTime? ModifiedDate { get; set; }

        [DataMember(Order = 500)]
        [FieldName("Source Modified Date")]
        [SourceModifiedDateDescription]
        public DateTime? SourceModifiedDate { get; set; }

        /// <summary>
        /// Marked Required, but ItemStatus is a non-nullable value type. A missing value therefore
        /// reads as the enum's default and still passes validation.
        /// </summary>
        [DataMember(Order = 600)]
        [FieldName("Item Status")]
        [Required]
        [Description("The state of the item")]
        public ItemStatus ItemStatus { get; set; }

        /// <summary>
        /// Order 650 places Type between ItemStatus (600) and IsBillItem (700) in serialized
        /// output.
        /// </summary>
        [DataMember(Order = 650)]
        [FieldName("Item Type")]
        [Required]
        [Description("The type of the item")]
        public ItemType Type { get; set; }

        /// <summary>
        /// Because bool is a value type, [Required] cannot catch a missing flag: an unset value is
        /// simply false. BillItem may be filled in or null independently of this flag.
        /// </summary>
        [DataMember(Order = 700)]
        [FieldName("Is Bill Item?")]
        [Required]
        [Description("State whether this item can be used with bills")]
        public bool IsBillItem { get; set; }

        [DataMember(Order = 800)]
        [FieldName("Bill Item Details")]
        [Description("Item details specific to its usage with bills")]
        public BillItem BillItem { get; set; }

        /// <summary>
        /// Like IsBillItem, an unset flag reads as false and still passes the Required check.
        /// InvoiceItem is not tied to it by any code here.
        /// </summary>
        [DataMember(Order = 900)]
        [FieldName("Is Invoice Item?")]
        [Required]
        [Description("State whether this item can be used with invoices")]
        public bool IsInvoiceItem { get; set; }

        [DataMember(Order = 1000)]
        [FieldName("Invoice Item Details")]
        [Description("Item details specific to its usage with invoices")]
        public InvoiceItem InvoiceItem { get; set; }

        /// <summary>
        /// Returns true only when Id is set, ItemStatus is Archived, and Name, Code, BillItem and
        /// InvoiceItem are all null. For example, Id "x" with status Archived and nothing else set
        /// gives true, but adding Code "A" gives false. Type, the two flags and both dates are not
        /// checked.
        /// </summary>
        public bool IsSparseDeleted()
        {
            return Id != null && ItemStatus == ItemStatus.Archived
                && Name == null && Code == null && BillItem == null
                && InvoiceItem == null;
        }
    }
}
