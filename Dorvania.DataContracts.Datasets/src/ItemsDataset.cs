/*
 * Top-level container for a company's items, paired with the data standard version string. It is
 * serialized as the item list followed by ContractVersion.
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
    public class ItemsDataset : IDataset
    {
        [DataMember(Order = 1)]
        [FieldName("Items (Products or Services)")]
        [Description("A collection of items that may be linked to transactions like invoice and credit notes")]
        public List<Item> Items { get; set; }

        [DataMember(Order = 2)]
        [FieldName("Dorvania Data Standard Version")]
        [ContractVersionDescription]
        public string ContractVersion { get; set; }

        /// <summary>
        /// Only code that runs this constructor gets an empty list. DataContractSerializer builds
        /// objects without calling constructors, so with that serializer a missing list stays null.
        /// </summary>
        public ItemsDataset()
        {
            Items = new List<Item>();
        }
    }
}
