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
    /// Direct incomes dataset
    /// </summary>
    [DataContract]
    public class DirectIncomesDataset
    {
        /// <summary>
        /// A list of direct incomes for a company
        /// </summary>
        [DataMember(Order = 1), FieldName("Direct Income"), Description("A collection of direct income transactions for a company")]
        public List<DirectIncome> DirectIncomes { get; set; } = new List<DirectIncome>();

        /// <summary>
        /// The contract version
        /// </summary>
        [DataMember(Order = 2), FieldName("Dorvania Data Standard Version")]
        [ContractVersionDescription]
        public string ContractVersion { get; set; }
    }
}
