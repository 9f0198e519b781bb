using Dorvania.Infrastructure.Serialization;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Dorvania.DataContracts.Datasets.DataInterfaces;

namespace Dorvania.DataContracts.Datasets;

/// <summary>
/// Link to a tax rate. For more information, see the tax rate type
/// </summary>
[DataContract]
[Description("Link to a tax rate. For more information, see the tax rate type")]
public partial class TaxRateRef: IDatasetEntityRefWithName
{
    /// <summary>
    /// The reference identifier for the tax rate
    /// </summary>
    [DataMember(Order = 1)]
    [FieldNameAttribute("Identifier")]
    [Required]
    [Description("The reference identifier for the tax rate")]
    public string? Id { get; set; }
    /// <summary>
    /// The name of the tax rate referenced by the identifier
    /// </summary>
    [DataMember(Order = 2)]
    [FieldNameAttribute("Name")]
    [Description("The name of the tax rate referenced by the identifier")]
    public string? Name { get; set; }
    /// <summary>
    /// The total applied tax percentage, including compounding details
    /// </summary>
    [DataMember(Order = 3)]
    [FieldNameAttribute("Effective Tax Rate")]
    [Description("The total applied tax percentage, including compounding details")]
    public decimal? EffectiveTaxRate { get; set; }
}
