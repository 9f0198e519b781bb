/*
 * Top-level container for a company's payments, together with the data standard version. It is
 * serialized as the payment list first, then ContractVersion.
 */
using Dorvania.DataContracts.Datasets.DataInterfaces;
using Dorvania.DataContracts.Datasets.DataInterfaces.Descriptions;
using Dorvania.Infrastructure.Serialization;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Dorvania.DataContracts.Datasets
{
    [DataContract]
    public class PaymentsDataset : IDataset
    {
        [DataMember(Order = 1)]
        [FieldName("Payments")]
        [Description("A collection of reconciliation items for the 'accounts receivable' accounts (customers)")]
        public List<Payment> Payments { get; set; }

        [DataMember(Order = 2)]
        [FieldName("Dorvania Data Standard Version")]
        [ContractVersionDescription]
        public string ContractVersion { get; set; }

        /// <summary>
        /// Creates an empty list for code-built datasets. DataContractSerializer bypasses
        /// constructors, so with that serializer a missing Payments collection stays null.
        /// </summary>
        public PaymentsDataset()
        {
            Payments = new List<Payment>();
        }
    }
}
