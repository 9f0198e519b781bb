using Dorvania.Infrastructure.Serialization;
using Dorvania.DataContracts.Datasets.DataInterfaces;
using Dorvania.DataContracts.Datasets.DataInterfaces.Descriptions;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using System;

namespace Dorvania.DataContracts.Datasets
{

    /// <summary>
    /// Direct costs dataset
    /// </summary>
    [DataContract]
    public class DirectCostsDataset
    {
        /// <summary>
        /// A list of direct costs for a company
        /// </summary>
        [DataMember(Order = 1), FieldName("Direct Costs"), Description("A collection of direct cost transactions for a company")]
        public List<DirectCost> DirectCosts { get; set; } = new List<DirectCost>();

        /// <summary>
        /// The contract version
        /// </summary>
        [DataMember(Order = 2), FieldName("Dorvania Data Standard Version")]
        [ContractVersionDescription]
        public string ContractVersion { get; set; }
    }
}
