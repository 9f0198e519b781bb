using Dorvania.Infrastructure.Serialization;
using Dorvania.DataContracts.Datasets.DataInterfaces;
using System.Runtime.Serialization;
using System.ComponentModel;
using System;
using System.Collections.Generic;
using Dorvania.DataContracts.Datasets.DataInterfaces.Descriptions;

namespace Dorvania.DataContracts.Datasets;


/// <summary>
/// Entirety of a dataset
/// </summary>
[DataContract]
public partial class SuppliersDataset: IDataset
{
    /// <summary>
    /// A collection of accounts payable accounts, or suppliers
    /// </summary>
    [DataMember(Order = 1)]
    [FieldNameAttribute("Accounts Payable Account")]
    [Description("A collection of accounts payable accounts, or suppliers")]
    public List<Supplier> Suppliers { get; set; }
    /// <summary>
    /// The version of the Dorvania data standard being observed
    /// </summary>
    [DataMember(Order = 2)]
    [FieldNameAttribute("Dorvania Data Standard Version")]
    [ContractVersionDescription]
    public string? ContractVersion { get; set; }
    
    /// <summary>
    /// Starts with an empty Suppliers list, so code that builds a dataset by hand can add to it at
    /// once. A deserialized dataset whose payload leaves the member out may not get the list from
    /// this constructor.
    /// </summary>
    public SuppliersDataset()
    {
        // An empty list here means "no suppliers in this dataset", which is distinct from a null
        // list.
        Suppliers = new List<Supplier>();
    }
}
