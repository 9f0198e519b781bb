/*
 * Wraps a list of Order records and the data-standard version string as one serializable dataset.
 * The constructor starts the list empty, so code that builds a dataset can add orders right away.
 * ContractVersion stays null until set.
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
    public class OrdersDataset : IDataset
    {
        public OrdersDataset()
        {
            Orders = new List<Order>();
        }
        
        [DataMember(Order = 100)]
        [FieldName("Orders")]
        [Description("A collection of orders")]
        public List<Order> Orders { get; set; }
        
        [DataMember(Order = 200)]
        [FieldName("Dorvania Data Standard Version")]
        [ContractVersionDescription]
        public string ContractVersion { get; set; }
    }
}
