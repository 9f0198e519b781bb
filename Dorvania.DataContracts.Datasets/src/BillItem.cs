/*
 * Holds the bill-side details of an item as a data contract: a description, an optional default
 * unit price, and default account and tax-rate references, serialized in Order 1 to 4. Item keeps
 * one in its BillItem member, and InvoiceItem has the same shape for the invoice side.
 */
using Dorvania.DataContracts.Datasets.DataInterfaces;
using Dorvania.Infrastructure.Serialization;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Dorvania.DataContracts.Datasets
{
    [DataContract]
    [FieldName("Bill Item")]
    [Description("A bill item includes details about a product of service that is provided by suppliers")]
    public class BillItem : IDatasetHasAccountRef, IDatasetHasTaxRateRef
    {
        [DataMember(Order = 1)]
        [FieldName("Description")]
        [Description("The description of the item")]
        public string Description { get; set; }

        /// <summary>
        /// Nullable, so an unknown default price stays null instead of turning into zero. Readers
        /// must treat null and 0 as different cases.
        /// </summary>
        [DataMember(Order = 2)]
        [FieldName("Unit Price")]
        [Description("The default unit price for the item")]
        public decimal? UnitPrice { get; set; }

        [DataMember(Order = 3)]
        [FieldName("Nominal Account Reference")]
        [Description("Reference to the default nominal account the item is linked to")]
        public AccountRef AccountRef { get; set; }

        [DataMember(Order = 4)]
        [FieldName("Tax Rate Reference")]
        [Description("Reference to the default tax rate code the line item is linked to")]
        public TaxRateRef TaxRateRef { get; set; }
    }
}
