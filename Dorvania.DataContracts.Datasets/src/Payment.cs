/*
 * Records a customer payment: who sent it, which nominal account it hits, its total, currency,
 * rate and date, and a list of lines. Each line spreads an amount across linked transactions. The
 * lines are exposed twice, as a concrete List for serialization and through the IDatasetPayment
 * interface as a read-only sequence of interface types. IsSparseDeleted identifies a payment that
 * carries an identifier but none of its content.
 */
using Dorvania.DataContracts.Datasets.DataInterfaces;
using Dorvania.DataContracts.Datasets.DataInterfaces.Descriptions;
using Dorvania.Infrastructure.Serialization;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel;

namespace Dorvania.DataContracts.Datasets
{
    [DataContract]
    [Description("A payment represents an allocation of transactions across an 'accounts receivable' account (customer)")]
    public class Payment : IDatasetEntity, IDatasetHasCustomerRef, IDatasetCanBeSparseDeleted, IDatasetHasAccountRef,
        IDatasetPayment
    {
        [DataMember(Order = 1)]
        [FieldName("Identifier")]
        [Description("The identifier for the payment, unique for the company")]
        public string Id { get; set; }

        [DataMember(Order = 2)]
        [FieldName("Customer Reference")]
        [Description("Reference to the customer the payment has been sent by")]
        public CustomerRef CustomerRef { get; set; }
        
        [DataMember(Order = 3)]
        [FieldName("Nominal Account Reference")]
        [Description("Reference to the nominal account the payment is linked to")]
        public AccountRef AccountRef { get; set; }

        /// <summary>
        /// Non-nullable, so an absent total reads as 0. IsSparseDeleted relies on that value.
        /// </summary>
        [DataMember(Order = 4)]
        [FieldName("Total Amount")]
        [Description("The total amount of the payment, inclusive of discounts and tax")]
        public decimal TotalAmount { get; set; }

        [DataMember(Order = 5)]
        [FieldName("Currency")]
        [Description("Currency of the payment")]
        public string Currency { get; set; }

        /// <summary>
        /// Nullable, so an unknown rate stays null rather than defaulting to 0 or 1.
        /// </summary>
        [DataMember(Order = 6)]
        [FieldName("Currency Exchange Rate")]
        [Description("The exchange rate between the currency of the payment and the base currency of the company")]
        public decimal? CurrencyRate { get; set; }

        /// <summary>
        /// Required has no effect on a DateTime value. An unset date is default(DateTime), which is
        /// exactly what IsSparseDeleted tests for.
        /// </summary>
        [DataMember(Order = 7)]
        [FieldName("Date")]
        [Required]
        [Description("The date the payment was recorded")]
        public DateTime Date { get; set; }

        [DataMember(Order = 8)]
        [FieldName("Note")]
        [Description("Any additional text based information associated with the payment")]
        public string Note { get; set; }
        
        [DataMember(Order = 9)]
        [FieldName("Lines")]
        [Description("A collection of payment lines")]
        public List<PaymentLine> Lines { get; set; }
        
        /// <summary>
        /// Explicit interface member returning the same List object. IEnumerable&lt;T&gt; is
        /// covariant, so List&lt;PaymentLine&gt; can be returned as
        /// IEnumerable&lt;IDatasetPaymentLine&gt; without copying. NotMapped and IgnoreDataMember
        /// keep it out of the schema mapping and out of the data contract, so Lines is not emitted
        /// twice.
        /// </summary>
        [NotMapped]
        [IgnoreDataMember]
        IEnumerable<IDatasetPaymentLine> IDatasetPayment.Lines => Lines;

        [DataMember(Order = 10)]
        [FieldName("Modified Date")]
        [ModifiedDateDescription]
        public DateTime? ModifiedDate { get; set; }

        [DataMember(Order = 11)]
        [FieldName("Source Modified Date")]
        [SourceModifiedDateDescription]
        public DateTime? SourceModifiedDate { get; set; }

        [DataMember(Order = 12)]
        [FieldName("Reference")]
        [Description("A user friendly reference for the payment")]
        public string Reference { get; set; }

        /// <summary>
        /// Gives code-built payments an empty line list. DataContractSerializer does not call
        /// constructors, so Lines may be null after deserializing input that omits it.
        /// </summary>
        public Payment()
        {
            Lines = new List<PaymentLine>();
        }

        /// <summary>
        /// True only when Id is set, Currency, Note, both modified dates, CustomerRef and
        /// AccountRef are null, Date equals default(DateTime) and TotalAmount is 0. For example, a
        /// payment with only Id "p1" gives true, while adding Currency "GBP" gives false. Lines,
        /// CurrencyRate and Reference are not checked, so their contents do not change the result.
        /// </summary>
        public bool IsSparseDeleted()
        {
            return Id != null && Currency == null && Date == default
                            && ModifiedDate == null && Note == null && SourceModifiedDate == null && CustomerRef == null && AccountRef == null
                            && TotalAmount == 0;
        }
    }
}
