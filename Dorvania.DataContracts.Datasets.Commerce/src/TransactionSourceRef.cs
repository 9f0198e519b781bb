/*
 * Links a Transaction to a related record elsewhere on the platform by id and kind. The Type tells
 * which kind of record Id refers to, and an unset Type reads as Unknown.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using Dorvania.Infrastructure.Serialization;

namespace Dorvania.DataContracts.Datasets.Commerce
{
    [DataContract]
    [FieldName("Transaction Source Reference")]
    [Description("A reference to a transaction somewhere else in the platform")]
    public class TransactionSourceRef
    {
        [DataMember(Order = 100)]
        [FieldName("Id")]
        [Description("The referenced transaction id")]
        public string Id { get; set; }

        [DataMember(Order = 200)]
        [FieldName("Type")]
        [Description("The referenced transaction type")]
        public TransactionRefType Type { get; set; }
    }
}
