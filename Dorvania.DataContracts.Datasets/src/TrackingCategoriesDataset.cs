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
public partial class TrackingCategoriesDataset: IDataset
{
    /// <summary>
    /// The version of the Dorvania data standard being observed
    /// </summary>
    [DataMember(Order = 1)]
    [FieldNameAttribute("Dorvania Data Standard Version")]
    [ContractVersionDescription]
    public string? ContractVersion { get; set; }

    /// <summary>
    /// A collection of categories for tracking transactions
    /// </summary>
    [DataMember(Order = 2)]
    [FieldNameAttribute("Tracking Categories")]
    [Description("A collection of categories for tracking transactions")]
    public List<TrackingCategory> TrackingCategories { get; set; } = new List<TrackingCategory>();
}
