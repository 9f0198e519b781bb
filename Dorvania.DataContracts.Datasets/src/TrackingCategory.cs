using Dorvania.Infrastructure.Serialization;

using System.Runtime.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using System;
using Dorvania.DataContracts.Datasets.DataInterfaces;
using Dorvania.DataContracts.Datasets.DataInterfaces.Descriptions;

namespace Dorvania.DataContracts.Datasets;


/// <summary>
/// A category to track your business online
/// </summary>
[DataContract]
[FieldNameAttribute("Tracking Category")]
[DataContractKnownType(1000, typeof(TrackingCategoryTree))]
[Description("Details of a category used for tracking transactions")]
public partial class TrackingCategory: IDatasetEntity, IDatasetCanBeSparseDeleted
{
    /// <summary>
    /// The identifier for the item, unique per tracking category
    /// </summary>
    [DataMember(Order = 1)]
    [FieldNameAttribute("Identifier")]
    [Description("The identifier for the item, unique per tracking category")]
    public string? Id { get; set; }

    /// <summary>
    /// The identifier for this item's immediate parent
    /// </summary>
    [DataMember(Order = 2)]
    [FieldNameAttribute("Parent Identifier")]
    [Description("The identifier for this item's immediate parent")]
    public string? ParentId { get; set; }

    /// <summary>
    /// The date this data was last modified on Dorvania's record
    /// </summary>
    [DataMember(Order = 3)]
    [FieldNameAttribute("Modified Date")]
    [ModifiedDateDescription]
    public DateTime? ModifiedDate { get; set; }

    /// <summary>
    /// The date this data was last modified on source system
    /// </summary>
    [DataMember(Order = 4)]
    [FieldNameAttribute("Source Modified Date")]
    [SourceModifiedDateDescription]
    public DateTime? SourceModifiedDate { get; set; }

    /// <summary>
    /// The name of the tracking category
    /// </summary>
    [DataMember(Order = 5)]
    [FieldNameAttribute("Name")]
    [Description("The name of the tracking category")]
    public string? Name { get; set; }

    /// <summary>
    /// The type of the tracking category
    /// </summary>
    [DataMember(Order = 6)]
    [FieldNameAttribute("Type")]
    [Description("The type of the tracking category")]
    public TrackingType Type { get; set; }

    /// <summary>
    /// Boolean value indicating whether this category has SubCategories
    /// </summary>
    [DataMember(Order = 7)]
    [FieldNameAttribute("HasChildren")]
    [Description("Boolean value indicating whether this category has SubCategories")]
    public bool HasChildren { get; set; }

    /// <summary>
    /// The current state of the tracking category
    /// </summary>
    [DataMember(Order = 8)]
    [FieldName("Category Status")]
    [Required]
    [Description("The current state of the tracking category")]
    public TrackingCategoryStatus Status { get; set; }
 
    /// <summary>
    /// This is a special marker that the record has been deleted, but the deletion is so sparse that we cannot identify what was deleted
    /// </summary>
    /// <returns>The tracking category has been sparse deleted</returns>
    public bool IsSparseDeleted()
    {
         // Sparse deletion here needs Id set, Status Archived and Type left at Unknown, which is
         // the enum's zero value. The dates, ParentId and Name must all be null. HasChildren is
         // not checked, so true or false gives the same result. For a TrackingCategoryTree,
         // SubCategories is ignored as well, so a tree node with children can still pass. A
         // category that is merely archived but keeps its name is not treated as deleted.
         return (
             // Id is still required - used as the 'deleted Id marker'
            Id != null &&
            
            // Only need to 'tell' Dorvania that a category is archived - we don't need
            // to bother setting any other values to be null as `IsDeleted = true` will tell Dorvania to remove the rest of the stored information
            Status == TrackingCategoryStatus.Archived &&
            
            // We don't need these as we're giving Dorvania a 'hint' that the record is archived. (the fact that we're returning this in a batch response tells Dorvania that it may have been deleted, and the fact that it's archived tells us it has been)
            ModifiedDate == null &&
            SourceModifiedDate == null &&
            ParentId == null &&
            Name == null &&
            Type == TrackingType.Unknown
        );
    }
}


[DataContract]
[FieldNameAttribute("Tracking Category Tree")]
[Description("Details of a category used for tracking transactions as a tree structure")]
public partial class TrackingCategoryTree: TrackingCategory
{
    /// <summary>
    /// A collection of subcategories of this tracking category
    /// </summary>
    [DataMember(Order = 1000)]
    [FieldNameAttribute("Sub Categories")]
    [Description("A collection of subcategories of this tracking category")]
    public List<TrackingCategoryTree> SubCategories { get; set; } = new List<TrackingCategoryTree>();
}
