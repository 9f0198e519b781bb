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
public partial class TransfersDataset: IDataset
{
    /// <summary>
    /// A collection of transfers for a company
    /// </summary>
    [DataMember(Order = 1)]
    [FieldNameAttribute("Transfers")]
    [Description("A collection of transfers for a company")]
    public List<Transfer> Transfers { get; set; }
    /// <summary>
    /// The version of the Dorvania data standard being observed
    /// </summary>
    [DataMember(Order = 2)]
    [FieldNameAttribute("Dorvania Data Standard Version")]
    [ContractVersionDescription]
    public string? ContractVersion { get; set; }
    
    /// <summary>
    /// Starts with an empty Transfers list, so code that builds a dataset by hand can add transfers
    /// at once.
    /// </summary>
    public TransfersDataset()
    {
        // An empty list means the dataset holds no transfers.
        Transfers = new List<Transfer>();
    }
}
