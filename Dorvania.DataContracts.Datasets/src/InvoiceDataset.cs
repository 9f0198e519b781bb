using Dorvania.Infrastructure.Serialization;
using Dorvania.DataContracts.Datasets.DataInterfaces;
using Dorvania.DataContracts.Datasets.DataInterfaces.Descriptions;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace Dorvania.DataContracts.Datasets
{

    /// <summary>
    /// Invoice dataset
    /// </summary>
    [DataContract]
    public class InvoiceDataset : IDataset
    {
        /// <summary>
        /// List of invoices.
        /// </summary>
        [DataMember(Order = 1), FieldName("Invoices"), Description("A collection of invoices against 'accounts receivable' accounts (customers)")]
        public List<Invoice> Invoices { get; set; } = new List<Invoice>();

        /// <summary>
        /// The contract version
        /// </summary>
        [DataMember(Order = 2), FieldName("Dorvania Data Standard Version")]
        [ContractVersionDescription]
        public string ContractVersion { get; set; }
    }
}
