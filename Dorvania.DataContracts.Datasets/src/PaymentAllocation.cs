/*
 * Base data contract for a payment applied to a transaction, with amount, currency, rate, dates,
 * note, account and reference. It registers CreditNotePaymentAllocation and
 * InvoicePaymentAllocation as known subtypes so that either can appear where this type is
 * declared.
 */
using Dorvania.Infrastructure.Serialization;
using System;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Dorvania.DataContracts.Datasets
{
    /// <summary>
    /// Each known subtype is registered under its own distinct number.
    /// </summary>
    [DataContract]
    [DataContractKnownType(1000, typeof(CreditNotePaymentAllocation))]
    [DataContractKnownType(2000, typeof(InvoicePaymentAllocation))]
    public class PaymentAllocation
    {
        [DataMember(Order = 1)]
        [FieldName("Identifier")]
        [Description("The identifier for the allocated payment")]
        public string Id { get; set; }

        [DataMember(Order = 2)]
        [FieldName("Total Amount")]
        [Description("The total amount that has been allocated")]
        public decimal TotalAmount { get; set; }

        [DataMember(Order = 3)]
        [FieldName("Currency")]
        [Description("The currency for the allocated payment")]
        public string Currency { get; set; }

        /// <summary>
        /// The rate here is between the allocated payment and the transaction, not the company base
        /// currency as on Payment. Null means no rate was supplied.
        /// </summary>
        [DataMember(Order = 4)]
        [FieldName("Currency Exchange Rate")]
        [Description("The exchange rate between the currency of the allocated payment and the currency of the transaction")]
        public decimal? CurrencyRate { get; set; }

        /// <summary>
        /// Date is non-nullable and reads as default(DateTime) when not set. AllocatedOnDate is
        /// nullable and can be left empty.
        /// </summary>
        [DataMember(Order = 5)]
        [FieldName("Date")]
        [Description("The date the payment was allocated to the transaction")]
        public DateTime Date { get; set; }

        [DataMember(Order = 6)]
        [FieldName("Note")]
        [Description("Any additional text based information associated with the allocated payment")]
        public string Note { get; set; }

        [DataMember(Order = 7)]
        [FieldName("Allocated On Date")]
        [Description("The date the payment was allocated")]
        public DateTime? AllocatedOnDate { get; set; }

        [DataMember(Order = 8)]
        [FieldName("Account Reference")]
        [Description("Reference to the account associated with the allocated payment")]
        public AccountRef AccountRef { get; set; }

        [DataMember(Order = 9)]
        [FieldName("Reference")]
        [Description("Reference associated with the allocated payment")]
        public string Reference { get; set; }
    }
}
