using Dorvania.Infrastructure.Serialization;

using System.Runtime.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Dorvania.DataContracts.Datasets;


/// <summary>
/// One part of a tax rate. Rate is not marked Required, so a missing rate reaches a reader as 0,
/// while IsCompound is marked Required.
/// </summary>
[DataContract]
public class TaxRateComponent
{
    /// <summary>
    /// The name for the tax rate component
    /// </summary>
    [DataMember(Order = 1)]
    [FieldNameAttribute("Name")]
    [Description("The name for the tax rate component")]
    public string? Name { get; set; }

    /// <summary>
    /// The rate of tax to apply for this component
    /// </summary>
    [DataMember(Order = 2)]
    [FieldNameAttribute("Rate")]
    [Description("The rate of tax to apply for this component")]
    public decimal Rate { get; set; }

    /// <summary>
    /// Confirms that this component of the the tax rate should be compounded
    /// </summary>
    [DataMember(Order = 3)]
    [FieldNameAttribute("Is Compound?")]
    [Required]
    [Description("Confirms that this component of the the tax rate should be compounded")]
    public bool IsCompound { get; set; }
}
