/*
 * Wraps a list of Transaction records and the data standard version string as one serializable
 * dataset.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Dorvania.DataContracts.Datasets.DataInterfaces;
using Dorvania.DataContracts.Datasets.DataInterfaces.Descriptions;
using Dorvania.Infrastructure.Serialization;

namespace Dorvania.DataContracts.Datasets.Commerce
{
    [DataContract]
    public class TransactionsDataset : IDataset
    {
        /// <summary>
        /// Starts Transactions as an empty list so callers can add without a null check. A
        /// serializer that skips constructors, as DataContractSerializer does, will not run this.
        /// </summary>
        public TransactionsDataset()
        {
            Transactions = new List<Transaction>();
        }

        [DataMember(Order = 100)]
        [FieldName("Platform Transactions")]
        [Description("A collection of Platform Transactions")]
        public List<Transaction> Transactions { get; set; }

        [DataMember(Order = 200)]
        [FieldName("Dorvania Data Standard Version")]
        [ContractVersionDescription]
        public string ContractVersion { get; set; }
    }
}
