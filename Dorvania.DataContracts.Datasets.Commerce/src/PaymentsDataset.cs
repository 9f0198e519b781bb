/*
 * Wraps a list of Payment records and the data-standard version string as one serializable
 * dataset. The constructor starts the list empty, so code that builds a dataset can add payments
 * right away. ContractVersion stays null until something sets it.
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
    public class PaymentsDataset : IDataset
    {
        public PaymentsDataset()
        {
            Payments = new List<Payment>();
        }
        
        [DataMember(Order = 100)]
        [FieldName("Payments")]
        [Description("A collection of payments")]
        public List<Payment> Payments { get; set; }
        
        [DataMember(Order = 200)]
        [FieldName("Dorvania Data Standard Version")]
        [ContractVersionDescription]
        public string ContractVersion { get; set; }
    }
}
