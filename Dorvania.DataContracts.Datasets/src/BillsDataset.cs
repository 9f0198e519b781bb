using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Dorvania.Infrastructure.Serialization;
using Dorvania.DataContracts.Datasets.DataInterfaces;
using Dorvania.DataContracts.Datasets.DataInterfaces.Descriptions;

namespace Dorvania.DataContracts.Datasets
{
    /// <summary>
    /// Bills contract
    /// </summary>
    [DataContract]
    public class BillsDataset : IDataset
    {
        /// <summary>
        /// A collection of bills
        /// </summary>
        [DataMember(Order = 1)]
        [FieldName("Bills")]
        [Description("A collection of invoices against 'accounts payable' accounts (suppliers)")]
        public List<Bill> Bills { get; set; }

        /// <summary>
        /// The version of the contract the dataset adheres to.
        /// </summary>
        [DataMember(Order = 2)]
        [FieldName("Dorvania Data Standard Version")]
        [ContractVersionDescription]
        public string ContractVersion { get; set; }

        /// <summary>
        /// Instantiates a new instance of the <see cref="BillsDataset"/> contract
        /// </summary>
        public BillsDataset()
        {
            // Bills starts empty so a new dataset can be appended to straight away;
            // ContractVersion stays null for the caller to set. DataContractSerializer bypasses
            // this constructor, so a payload without the collection leaves it null.
            Bills = new List<Bill>();
        }
    }
}
