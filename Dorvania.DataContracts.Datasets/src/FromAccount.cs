using Dorvania.Infrastructure.Serialization;

using System.Runtime.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Dorvania.DataContracts.Datasets;

/// <summary>
/// Describes the source account, which money is transfered from
/// </summary>
[DataContract]
[FieldNameAttribute("From Transfer Account Reference")]
[Description("Reference to source account for transfer")]
public partial class FromAccount: TransferAccountReference
{
    

}
