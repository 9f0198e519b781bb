using Dorvania.Infrastructure.Serialization;

using System.Runtime.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using System;
using System.Linq;
using Dorvania.DataContracts.Datasets.DataInterfaces;
using Dorvania.DataContracts.Datasets.DataInterfaces.Descriptions;

namespace Dorvania.DataContracts.Datasets;


/// <summary>
/// Contract that represents a transfer between two bank or cash accounts
/// </summary>
[DataContract]
[FieldNameAttribute("Transfer")]
[Description("Transfers to or from a bank account")]
public partial class Transfer: IDatasetEntity, IDatasetCanBeSparseDeleted, IDatasetItemCanBeTracked
{
    /// <summary>
    /// The same text is passed to IdDescription here and to CurrencyDescription on
    /// TransferAccountReference. Changing it changes both descriptions.
    /// </summary>
    internal const string TransferName = "transfer";
    /// <summary>
    /// Unique transfer identifier
    /// </summary>
    [DataMember(Order = 100)]
    [FieldNameAttribute("Unique Transfer ID")]
    [IdDescription(Transfer.TransferName, "company")]
    public string? Id { get; set; }
    
    /// <summary>
    /// The description of the transfer
    /// </summary>
    [DataMember(Order = 200)]
    [FieldNameAttribute("Transfer Description")]
    [Description("The description of the transfer")]
    public string? Description { get; set; }
    
    /// <summary>
    /// The customer or supplier for this transfer if known
    /// </summary>
    [DataMember(Order = 300)]
    [FieldNameAttribute("Contact Reference")]
    [Description("The customer or supplier for this transfer if known")]
    public ContactRef? ContactRef { get; set; }
    
    /// <summary>
    /// The date the transfer occurred
    /// </summary>
    [DataMember(Order = 400)]
    [FieldNameAttribute("Transfer Date")]
    [Description("The date the transfer occurred")]
    public DateTime Date { get; set; }
    
    /// <summary>
    /// The account and amount that money was transfered from
    /// </summary>
    [DataMember(Order = 500)]
    [FieldNameAttribute("Transfered From")]
    [Description("The account and amount that money was transfered from")]
    public FromAccount? From { get; set; }
    
    /// <summary>
    /// The account and amount that money was transfered to
    /// </summary>
    [DataMember(Order = 600)]
    [FieldNameAttribute("Transfered To")]
    [Description("The account and amount that money was transfered to")]
    public ToAccount? To { get; set; }
    
    /// <summary>
    /// A collection of categories this transfer is being tracked against
    /// </summary>
    [DataMember(Order = 700)]
    [FieldNameAttribute("Tracking Category References")]
    [Description("A collection of categories this transfer is being tracked against")]
    public List<TrackingCategoryRef>? TrackingCategoryRefs { get; set; }
    
    /// <summary>
    /// The date this data was last modified on Dorvania's record
    /// </summary>
    [DataMember(Order = 800)]
    [FieldNameAttribute("Modified Date")]
    [ModifiedDateDescription]
    public DateTime? ModifiedDate { get; set; }
    
    /// <summary>
    /// The date this data was last modified on source system
    /// </summary>
    [DataMember(Order = 900)]
    [FieldNameAttribute("Source Modified Date")]
    [SourceModifiedDateDescription]
    public DateTime? SourceModifiedDate { get; set; }

    /// <summary>
    /// This is a special marker that the record has been deleted, but the deletion is so sparse that we cannot identify what was deleted
    /// </summary>
    /// <returns>The transfer has been sparse deleted</returns>
    public bool IsSparseDeleted()
    {
        // Sparse deletion needs Id set and every other member unset. Date must equal
        // default(DateTime), the minimum value, because it is not nullable. TrackingCategoryRefs
        // must be null, and an empty list does not count. Transfer has no status, so the lack of
        // data alone is the deletion signal. A transfer with an empty TrackingCategoryRefs list,
        // or a real date, is treated as a live record.
        return (
            // Id is still required - used as the 'deleted Id marker'
            Id != null &&

            Description == null &&
            ContactRef == null &&
            Date == default &&
            From == null &&
            To == null &&
            TrackingCategoryRefs == null &&
            ModifiedDate == null &&
            SourceModifiedDate == null
        );
    }
}
