using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Dorvania.Infrastructure.Serialization;
using Dorvania.DataContracts.Datasets.DataInterfaces;

namespace Dorvania.DataContracts.Datasets
{
    /// <summary>
    /// An allocation from one transaction to another
    /// </summary>
    [DataContract]
    [FieldName("Bill Payment Link")]
    [Description("The amount allocated from one transaction to another")]
    public class BillPaymentLineLink : IDatasetPaymentLineLink, IDatasetEntityRef
    {
        /// <summary>
        /// The type of transaction that is being linked
        /// </summary>
        [DataMember(Order = 1)]
        [FieldName("Link Type")]
        [Required]
        [Description("The type of transaction that is being linked")]
        public BillPaymentLinkType Type { get; set; }

        /// <summary>
        /// The identifier for the referenced transaction
        /// </summary>
        [DataMember(Order = 2)]
        [FieldName("Identifier")]
        [Description("The identifier for the referenced transaction")]
        public string Id { get; set; }

        /// <summary>
        /// The amount by which the balance of the linked entity is altered, in the currency of the linked entity
        /// </summary>
        [DataMember(Order = 3)]
        [FieldName("Amount")]
        [Description("The amount by which the balance of the linked entity is altered, in the currency of the linked entity")]
        public decimal? Amount { get; set; }

        /// <summary>
        ///     The exchange rate between the currency of the payment and the currency of the linked transaction
        /// </summary>
        [DataMember(Order = 4)]
        [FieldName("Currency Exchange Rate")]
        [Description(
            "The exchange rate between the currency of the payment and the currency of the linked transaction")]
        public decimal? CurrencyRate { get; set; }
    }
}
