using Dorvania.Infrastructure.Serialization;

using System.Runtime.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Dorvania.DataContracts.Datasets;

/// <summary>
/// Describes the destination account, which money is transfered to
/// </summary>
[DataContract]
[FieldNameAttribute("To Transfer Account Reference")]
[Description("Reference to destination account for transfer")]
public partial class ToAccount: TransferAccountReference 
{
    

}
