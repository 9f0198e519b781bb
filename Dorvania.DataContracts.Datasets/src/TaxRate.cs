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
/// Tax rate records for a company
/// </summary>
[DataContract]
[FieldNameAttribute("Tax Rate")]
[Description("A rate of tax that can be applied to other data types")]
public partial class TaxRate: IDatasetEntity, IDatasetCanBeSparseDeleted
{
    /// <summary>
    /// The identifier for the tax rate, unique for the company
    /// </summary>
    [DataMember(Order = 1)]
    [FieldNameAttribute("Identifier")]
    [Description("The identifier for the tax rate, unique for the company")]
    public string? Id { get; set; }

    /// <summary>
    /// The name for the tax rate
    /// </summary>
    [DataMember(Order = 2)]
    [FieldNameAttribute("Name")]
    [Description("The name for the tax rate")]
    public string? Name { get; set; }

    /// <summary>
    /// The user friendly reference for the tax rate
    /// </summary>
    [DataMember(Order = 3)]
    [FieldNameAttribute("Code")]
    [Description("The user friendly reference for the tax rate")]
    public string? Code { get; set; }

    /// <summary>
    /// The total applied tax percentage, including compounding details
    /// </summary>
    [DataMember(Order = 4)]
    [FieldNameAttribute("Effective Tax Rate")]
    [Required]
    [Description("The total applied tax percentage, including compounding details")]
    public decimal EffectiveTaxRate { get; set; }

    /// <summary>
    /// The total applied tax percentage, excluding compounding details
    /// </summary>
    [DataMember(Order = 5)]
    [FieldNameAttribute("Total Tax Rate")]
    [Required]
    [Description("The total applied tax percentage, excluding compounding details")]
    public decimal TotalTaxRate { get; set; }

    /// <summary>
    /// A collection of components that combine to form the effective tax rate
    /// </summary>
    [DataMember(Order = 6)]
    [FieldNameAttribute("Components")]
    [Description("A collection of components that combine to form the effective tax rate")]
    public List<TaxRateComponent> Components { get; set; }

    /// <summary>
    /// The date this data was last modified on Dorvania's record
    /// </summary>
    [DataMember(Order = 7)]
    [FieldNameAttribute("Modified Date")]
    [ModifiedDateDescription]
    public DateTime? ModifiedDate { get; set; }

    /// <summary>
    /// The date this data was last modified on source system
    /// </summary>
    [DataMember(Order = 8)]
    [FieldNameAttribute("Source Modified Date")]
    [SourceModifiedDateDescription]
    public DateTime? SourceModifiedDate { get; set; }

    /// <summary>
    /// Describes which fields on other data types are valid links to this tax rate in the originating system
    /// </summary>
    [DataMember(Order = 9)]
    [FieldNameAttribute("Valid Datatype Links")]
    [Description("Describes which fields on other data types are valid links to this tax rate in the originating system")]
    public List<ValidDatatypeLinks> ValidDatatypeLinks { get; set; }
 
    /// <summary>
    /// Both lists are created here because IsSparseDeleted reads Components.Count without a null
    /// guard. ValidDatatypeLinks is filled only so that callers can add to it.
    /// </summary>
    public TaxRate()
    {
        // A null Components list would make IsSparseDeleted throw instead of returning false.
        Components = new List<TaxRateComponent>();
        ValidDatatypeLinks = new List<ValidDatatypeLinks>();
    }
    
 
    /// <summary>
    /// This is a special marker that the record has been deleted, but the deletion is so sparse that we cannot identify what was deleted
    /// </summary>
    /// <returns>The taxRate has been sparse deleted</returns>
    public bool IsSparseDeleted()
    {
         // This check needs Id to be non-null and Code to be null. Both rates
         // must be exactly zero, since decimal 0.00 equals Decimal.Zero, and there must be no
         // components. A rate that truly is 0 with no code, no name and no dates therefore also
         // reads as sparse deleted. ValidDatatypeLinks is not looked at. The parentheses group the
         // last four conditions, but since every condition is joined with && the grouping leaves
         // the result unchanged.
         return (
             // Id is still required - used as the 'deleted Id marker'
            Id != null &&
            
            ModifiedDate == null &&
            SourceModifiedDate == null &&
            Name == null &&
            (Code == null &&
            EffectiveTaxRate == Decimal.Zero &&
            TotalTaxRate == Decimal.Zero &&
            (Components.Count == 0)
         ));
    }
}
