/*
 * Describes the payment side of a payment allocation: its identifier, a free-text note and
 * reference, a link to an account, its currency and exchange rate, the paid date and the paid
 * total. It serializes under the field name Payment, with members ordered 100 to 800.
 */
using System;
using System.Runtime.Serialization;
using Dorvania.Infrastructure.Serialization;

namespace Dorvania.DataContracts.Datasets
{
    [DataContract]
    [FieldName("Payment")]
    public class PaymentAllocationPayment
    {
        [DataMember(Order = 100)]
        [FieldName("Identifier")]
        [System.ComponentModel.Description("The identifier for the allocated payment")]
        public string Id { get; set; }

        [DataMember(Order = 200)]
        [FieldName("Note")]
        [System.ComponentModel.Description("Any additional text based information associated with the allocated payment")]
        public string Note { get; set; }

        [DataMember(Order = 300)]
        [FieldName("Reference")]
        [System.ComponentModel.Description("Reference associated with the allocated payment")]
        public string Reference { get; set; }

        [DataMember(Order = 400)]
        [FieldName("Account Reference")]
        [System.ComponentModel.Description("Reference to the account associated with the allocated payment")]
        public AccountRef AccountRef { get; set; }

        [DataMember(Order = 500)]
        [FieldName("Currency")]
        [System.ComponentModel.Description("The currency for the payment")]
        public string Currency { get; set; }

        /// <summary>
        /// This rate is against the base company currency, whereas Allocation.CurrencyRate is
        /// against the transaction currency. Null means no rate was supplied.
        /// </summary>
        [DataMember(Order = 600)]
        [FieldName("Currency Exchange Rate")]
        [System.ComponentModel.Description("The exchange rate between the currency of the allocated payment and the currency of the base company")]
        public decimal? CurrencyRate { get; set; }

        /// <summary>
        /// Unlike Allocation.AllocatedOnDate, this date is not nullable, so an unset value stays at
        /// DateTime.MinValue instead of being absent.
        /// </summary>
        [DataMember(Order = 700)]
        [FieldName("Paid On Date")]
        [System.ComponentModel.Description("The date the payment was paid")]
        public DateTime PaidOnDate { get; set; }

        [DataMember(Order = 800)]
        [FieldName("Total Amount")]
        [System.ComponentModel.Description("The total amount that has been paid")]
        public decimal TotalAmount { get; set; }
    }
}
