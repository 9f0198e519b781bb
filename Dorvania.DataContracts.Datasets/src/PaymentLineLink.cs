/*
 * Links a payment line to one transaction, identified by type and Id. It carries the change
 * applied to that transaction's balance in the transaction's own currency, plus the exchange rate
 * from the payment currency.
 */
using Dorvania.DataContracts.Datasets.DataInterfaces;
using Dorvania.Infrastructure.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Dorvania.DataContracts.Datasets
{
    [DataContract]
    [FieldName("Payment Link")]
    [Description("The amount allocated from one transaction to another")]
    public class PaymentLineLink : IDatasetPaymentLineLink, IDatasetEntityRef
    {
        /// <summary>
        /// Required, but as an enum value type an unset Type reads as its default member and passes
        /// validation.
        /// </summary>
        [DataMember(Order = 1)]
        [FieldName("Link Type")]
        [Required]
        [Description("The type of transaction that is being linked")]
        public PaymentLinkType Type { get; set; }
        
        [DataMember(Order = 2)]
        [FieldName("Identifier")]
        [Description("The identifier for the referenced transaction")]
        public string Id { get; set; }

        /// <summary>
        /// Expressed in the linked transaction's currency, which may differ from PaymentLine.Amount
        /// in the payment currency. CurrencyRate connects the two. Null means the amount was not
        /// given.
        /// </summary>
        [DataMember(Order = 3)]
        [FieldName("Amount")]
        [Description("The amount by which the balance of the linked entity is altered, in the currency of the linked entity")]
        public decimal? Amount { get; set; }

        [DataMember(Order = 4)]
        [FieldName("Currency Exchange Rate")]
        [Description("The exchange rate between the currency of the payment and the currency of the linked transaction")]
        public decimal? CurrencyRate { get; set; }
    }
}
