using Dorvania.Infrastructure.Serialization;

using System.Runtime.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Dorvania.DataContracts.Datasets.DataInterfaces;
using Dorvania.DataContracts.Datasets.DataInterfaces.Descriptions;

namespace Dorvania.DataContracts.Datasets;

/// <summary>
/// Base class for to/from transfer accounts
/// </summary>
[DataContract]
[FieldNameAttribute("Transfer Account Reference")]
[Description("Reference to source or destination account for transfer")]
[DataContractKnownType(1000, typeof(FromAccount))]
[DataContractKnownType(2000, typeof(ToAccount))]
public partial class TransferAccountReference: IDatasetHasCurrency
{
    /// <summary>
    /// Reference to the bank or nominal account
    /// </summary>
    [DataMember(Order = 100)]
    [FieldNameAttribute("Account Reference")]
    [Description("Reference to the bank or nominal account")]
    public RecordRef? AccountRef { get; set; }
    
    /// <summary>
    /// The currency of the transfer
    /// </summary>
    [DataMember(Order = 200)]
    [FieldNameAttribute("Currency")]
    [CurrencyDescription(Transfer.TransferName)]
    public string? Currency { get; set; }
    
    /// <summary>
    /// The amount transfered
    /// </summary>
    [DataMember(Order = 300)]
    [FieldNameAttribute("Amount")]
    [Description("The amount transfered")]
    public decimal Amount { get; set; }
}
