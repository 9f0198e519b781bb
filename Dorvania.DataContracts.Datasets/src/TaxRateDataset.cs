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
public partial class TaxRateDataset: IDataset
{
    /// <summary>
    /// A collection of tax rates
    /// </summary>
    [DataMember(Order = 1)]
    [FieldNameAttribute("Tax Rates")]
    [Description("A collection of tax rates")]
    public List<TaxRate> TaxRates { get; set; }
    /// <summary>
    /// The version of the Dorvania data standard being observed
    /// </summary>
    [DataMember(Order = 2)]
    [FieldNameAttribute("Dorvania Data Standard Version")]
    [ContractVersionDescription]
    public string? ContractVersion { get; set; }
    
    /// <summary>
    /// Starts with an empty TaxRates list, so code that builds a dataset by hand can add rates
    /// without a null check.
    /// </summary>
    public TaxRateDataset()
    {
        // An empty list means the dataset holds no tax rates.
        TaxRates = new List<TaxRate>();
    }
}
