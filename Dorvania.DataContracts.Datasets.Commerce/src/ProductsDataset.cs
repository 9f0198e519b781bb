/*
 * Wraps a list of Product records and the data-standard version string as one serializable
 * dataset. The constructor starts the list empty, so code that builds a dataset can add products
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
    public class ProductsDataset : IDataset
    {
        public ProductsDataset()
        {
            Products = new List<Product>();
        }
        
        [DataMember(Order = 100)]
        [FieldName("Products")]
        [Description("A collection of products")]
        public List<Product> Products { get; set; }
        
        [DataMember(Order = 200)]
        [FieldName("Dorvania Data Standard Version")]
        [ContractVersionDescription]
        public string ContractVersion { get; set; }
    }
}
