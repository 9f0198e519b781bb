using Dorvania.Infrastructure.Serialization;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Dorvania.DataContracts.Datasets.DataInterfaces;

namespace Dorvania.DataContracts.Datasets;

/// <summary>
/// Link to a tracking category
/// </summary>
[DataContract]
[FieldNameAttribute("Tracking Category Reference")]
[Description("Link to a ")]
public partial class TrackingCategoryRef: IDatasetEntityRefWithName
{
    /// <summary>
    /// The identifier for the item, unique per tracking category
    /// </summary>
    [DataMember(Order = 1)]
    [FieldNameAttribute("Identifier")]
    [Required]
    [Description("The identifier for the item, unique per tracking category")]
    public string? Id { get; set; }
    /// <summary>
    /// The name of the category referenced by the identifier
    /// </summary>
    [DataMember(Order = 2)]
    [FieldNameAttribute("Tracking Category Name")]
    [Description("The name of the category referenced by the identifier")]
    public string? Name { get; set; }
}
