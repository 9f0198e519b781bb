/*
 * Records one allocation of a payment: its currency, the rate between the payment and transaction
 * currencies, the allocation date and the allocated total. DataMember orders step by 100, leaving
 * gaps between serialized positions.
 */
using System;
using System.Runtime.Serialization;
using Dorvania.Infrastructure.Serialization;

namespace Dorvania.DataContracts.Datasets
{
    [DataContract]
    [FieldName("Allocation")]
    public class Allocation
    {
        [DataMember(Order = 100)]
        [FieldName("Currency")]
        [System.ComponentModel.Description("The currency of the transaction")]
        public string Currency { get; set; }

        /// <summary>
        /// Nullable, so null means no rate was supplied, which is distinct from a rate of zero.
        /// </summary>
        [DataMember(Order = 200)]
        [FieldName("Currency Exchange Rate")]
        [System.ComponentModel.Description("The exchange rate between the currency of the allocated payment and the currency of the transaction")]
        public decimal? CurrencyRate { get; set; }

        [DataMember(Order = 300)]
        [FieldName("Allocated On Date")]
        [System.ComponentModel.Description("The date the payment was allocated")]
        public DateTime? AllocatedOnDate { get; set; }

        [DataMember(Order = 400)]
        [FieldName("Total Amount")]
        [System.ComponentModel.Description("The total amount that has been allocated")]
        public decimal TotalAmount { get; set; }
    }
}
