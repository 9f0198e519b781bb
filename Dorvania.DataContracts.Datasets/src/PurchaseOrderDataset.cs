/*
 * Wraps a list of PurchaseOrder records and the data standard version string as an IDataset, using
 * DataMember orders 100 and 200. The constructor creates an empty list, so a new instance accepts
 * Add calls without a null check.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Dorvania.Infrastructure.Serialization;
using Dorvania.DataContracts.Datasets.DataInterfaces;
using Dorvania.DataContracts.Datasets.DataInterfaces.Descriptions;

namespace Dorvania.DataContracts.Datasets
{
    [DataContract]
    public class PurchaseOrderDataset : IDataset
    {
        [DataMember(Order = 100)]
        [FieldName("Purchase Orders")]
        [System.ComponentModel.Description("A collection of Purchase Orders")]
        public List<PurchaseOrder> PurchaseOrders { get; set; }

        [DataMember(Order = 200)]
        [FieldName("Dorvania Data Standard Version")]
        [ContractVersionDescription]
        public string ContractVersion { get; set; }

        public PurchaseOrderDataset()
        {
            PurchaseOrders = new List<PurchaseOrder>();
        }
    }
}
