using Dorvania.Infrastructure.Serialization;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Dorvania.DataContracts.Datasets.DataInterfaces;

namespace Dorvania.DataContracts.Datasets;

/// <summary>
/// Link to a 'account payable' account (supplier). For more information, see the supplier type
/// </summary>
[DataContract]
[Description("Link to a 'account payable' account (supplier). For more information, see the supplier type")]
public partial class SupplierRef: IDatasetEntityRef
{
    /// <summary>
    /// The reference identifier for the supplier
    /// </summary>
    [DataMember(Order = 1)]
    [FieldNameAttribute("Identifier")]
    [Required]
    [Description("The reference identifier for the supplier")]
    public string? Id { get; set; }
    /// <summary>
    /// The name of the supplier referenced by the identifier
    /// </summary>
    [DataMember(Order = 2)]
    [FieldNameAttribute("Name")]
    [Description("The name of the supplier referenced by the identifier")]
    public string? SupplierName { get; set; }
}
