/*
 * Describes a customer dispute over earlier transactions as one dataset entity: which transactions
 * are questioned, the disputed total and its currency, status, reason, the next due time, and
 * created and modified timestamps. Instances are collected into DisputesDataset. The disputed
 * transactions are referenced through TransactionSourceRef entries rather than embedded.
 */
using System;
using System.Collections.Generic;

// ReSharper disable once CheckNamespace
namespace Dorvania.DataContracts.Datasets.Commerce
{
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using Dorvania.DataContracts.Datasets.DataInterfaces;
    using Dorvania.DataContracts.Datasets.DataInterfaces.Descriptions;
    using Dorvania.Infrastructure.Serialization;

    [DataContract]
    [FieldName("Dispute")]
    [Description("Disputes are transactions which have been questions by a customer")]
    public class Dispute: IDatasetEntity
    {
        [DataMember(Order = 100)]
        [FieldName("Id")]
        [Description("The identifier for the dispute, unique for the company")]
        public string Id { get; set; }

        /// <summary>
        /// Null until assigned. One dispute can name several transactions, and nothing here sums
        /// them into TotalAmount, which is set on its own.
        /// </summary>
        [DataMember(Order = 200)]
        [FieldName("Disputed Transactions")]
        [Description("The transactions disputed in this dispute")]
        public List<TransactionSourceRef> DisputedTransactions { get; set; }
        
        /// <summary>
        /// decimal keeps currency amounts exact in base ten, with none of the rounding error a
        /// double would add.
        /// </summary>
        [DataMember(Order = 300)]
        [FieldName("TotalAmount")]
        [Description("The amount disputed")]
        public decimal TotalAmount { get; set; }

        [DataMember(Order = 400)]
        [FieldName("Currency")]
        [Description("The currency of the dispute")]
        public string Currency { get; set; }

        [DataMember(Order = 500)]
        [FieldName("Status")]
        [Description("The dispute status")]
        public DisputeStatus Status { get; set; }

        [DataMember(Order = 600)]
        [FieldName("Reason")]
        [Description("The reason for opening a dispute")]
        public string Reason { get; set; }

        /// <summary>
        /// Non-nullable, so a dispute with no pending action still carries a date, which is
        /// DateTime.MinValue when never set.
        /// </summary>
        [DataMember(Order = 700)]
        [FieldName("Due At")]
        [Description("The time when the next action is due")]
        public DateTime DueDate { get; set; }

        [DataMember(Order = 800)]
        [FieldName("Created Date")]
        [Description("The date this dispute was created in the originating system")]
        public DateTime CreatedDate { get; set; }

        [DataMember(Order = 900)]
        [FieldName("Modified Date")]
        [ModifiedDateDescription]
        public DateTime? ModifiedDate { get; set; }

        [DataMember(Order = 1000)]
        [FieldName("Source Modified Date")]
        [SourceModifiedDateDescription]
        public DateTime? SourceModifiedDate { get; set; }

    }
}
