/*
 * Wraps a list of customers and the data standard version string as one dataset, and the
 * constructor creates the list empty so a new instance starts with a non-null list.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Dorvania.DataContracts.Datasets.DataInterfaces;
using Dorvania.DataContracts.Datasets.DataInterfaces.Descriptions;
using Dorvania.Infrastructure.Serialization;

namespace Dorvania.DataContracts.Datasets
{
    [DataContract]
    public class CustomersDataset : IDataset
    {
        [DataMember(Order = 1)]
        [FieldName("Accounts Receivable Account")]
        [Description("A collection of accounts receivable accounts, or customers")]
        public List<Customer> Customers { get; set; }

        /// <summary>
        /// ContractVersion stays null until it is assigned.
        /// </summary>
        [DataMember(Order = 2)]
        [FieldName("Dorvania Data Standard Version")]
        [ContractVersionDescription]
        public string ContractVersion { get; set; }

        public CustomersDataset()
        {
            Customers = new List<Customer>();
        }
    }
}
