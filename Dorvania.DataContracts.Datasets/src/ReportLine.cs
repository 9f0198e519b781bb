using Dorvania.Infrastructure.Serialization;

using System.Runtime.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;

namespace Dorvania.DataContracts.Datasets;

/// <summary>
/// Contract that represents a report line item in a financial report
/// </summary>
[DataContract]
public class ReportLine
{
    /// <summary>
    /// Starts every line with an empty Items list, so a line built in code can have children added
    /// without a null check. Lines built without this constructor, for example by a deserializer
    /// that skips constructors, may still carry a null list.
    /// </summary>
    public ReportLine()
    {
        Items = new List<ReportLine>();
    }
    
    /// <summary>
    /// Chains to the parameterless constructor so Items is set before Name and Value are assigned.
    /// </summary>
    public ReportLine(string name, decimal value) : this()
    {
        Name = name;
        Value = value;
    }

    /// <summary>
    /// Also chains to the parameterless constructor, so Items exists before the account identifier
    /// is attached.
    /// </summary>
    public ReportLine(string name, decimal value, string id) : this()
    {
        Name = name;
        Value = value;
        AccountId = id;
    }

    /// <summary>
    /// Identifier for the account, if available
    /// </summary>
    [DataMember(Order = 1)]
    [Description("Identifier for the account, if available")]
    public string? AccountId { get; set; }

    /// <summary>
    /// The name of the account, or category
    /// </summary>
    [DataMember(Order = 2)]
    [Description("The name of the account, or category")]
    public string? Name { get; set; }

    /// <summary>
    /// The currenct balance for the account, or category, in this report
    /// </summary>
    [DataMember(Order = 3)]
    [Required]
    [Description("The currenct balance for the account, or category, in this report")]
    public decimal Value { get; set; }

    /// <summary>
    /// A collection of subcategories of this account, or category
    /// </summary>
    [DataMember(Order = 4)]
    [Description("A collection of subcategories of this account, or category")]
    public List<ReportLine> Items { get; set; }

    /// <summary>
    /// Null parts print as empty text, so a line with only a value reads like " -  - 12.50".
    /// </summary>
    public override string ToString() { return $"{AccountId} - {Name} - {Value}"; }
}
