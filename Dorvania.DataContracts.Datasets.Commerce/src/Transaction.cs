/*
 * Records one platform transaction as a dataset entity: an id, a total amount, a
 * PlatformTransactionType, a reference to the transaction it stems from, and creation and
 * modification times. TransactionsDataset gathers these in its Transactions list. Members
 * serialize in ascending Order.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Dorvania.DataContracts.Datasets.DataInterfaces;
using Dorvania.DataContracts.Datasets.DataInterfaces.Descriptions;
using Dorvania.Infrastructure.Serialization;

namespace Dorvania.DataContracts.Datasets.Commerce
{
    [DataContract]
    [FieldName("Platform Transaction")]
    [Description("A platform transaction is a transaction associated with the platform")]
    public class Transaction : IDatasetEntity
    {
        [DataMember(Order = 100)]
        [FieldName("Id")]
        [Description("The identifier for the transaction, unique for the company")]
        public string Id { get; set; }

        [DataMember(Order = 200)]
        [FieldName("Total Amount")]
        [Description("The total transaction amount")]
        public decimal TotalAmount { get; set; }

        [DataMember(Order = 300)]
        [FieldName("Type")]
        [Description("The type of the platform transaction")]
        public PlatformTransactionType Type { get; set; }

        /// <summary>
        /// Points to another record by id and TransactionRefType, such as the order or payment a
        /// fee came from; null when unset.
        /// </summary>
        [DataMember(Order = 400)]
        [FieldName("Origination Transaction Id")]
        [Description("The id of the original transaction which caused this fee")]
        public TransactionSourceRef TransactionSourceRef { get; set; }

        /// <summary>
        /// Non-nullable, so an unset value reads as DateTime.MinValue, whereas ModifiedDate and
        /// SourceModifiedDate stay null instead.
        /// </summary>
        [DataMember(Order = 500)]
        [FieldName("TimeStamp")]
        [Description("The timestamp of the transaction")]
        public DateTime CreatedDate { get; set; }

        [DataMember(Order = 600)]
        [FieldName("Modified Date")]
        [ModifiedDateDescription]
        public DateTime? ModifiedDate { get; set; }

        [DataMember(Order = 700)]
        [FieldName("Source Modified Date")]
        [SourceModifiedDateDescription]
        public DateTime? SourceModifiedDate { get; set; }
    }
}
