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
/// A Supplier is a person or organisation that provides a produvt or service
/// </summary>
[DataContract]
[FieldNameAttribute("Supplier")]
[Description("A Supplier is a person or organisation that provides a product or service")]
public partial class Supplier: IDatasetEntity, IDatasetCanBeSparseDeleted
{
    /// <summary>
    /// The identifier for the supplier, unique for the company
    /// </summary>
    [DataMember(Order = 1)]
    [FieldNameAttribute("Identifier")]
    [Description("The identifier for the supplier, unique for the company")]
    public string? Id { get; set; }

    /// <summary>
    /// The name for the supplier, typically a company name
    /// </summary>
    [DataMember(Order = 2)]
    [FieldNameAttribute("Supplier Name")]
    [Description("The name for the supplier, typically a company name")]
    public string? SupplierName { get; set; }

    /// <summary>
    /// The name of the main contact for the supplier
    /// </summary>
    [DataMember(Order = 3)]
    [FieldNameAttribute("Contact Name")]
    [Description("The name of the main contact for the supplier")]
    public string? ContactName { get; set; }

    /// <summary>
    /// The preferred email address the supplier should be contacted on
    /// </summary>
    [DataMember(Order = 4)]
    [FieldNameAttribute("Email Address")]
    [Description("The preferred email address the supplier should be contacted on")]
    public string? EmailAddress { get; set; }

    /// <summary>
    /// The preferred phone number the supplier should be contacted on
    /// </summary>
    [DataMember(Order = 5)]
    [FieldNameAttribute("Phone")]
    [Description("The preferred phone number the supplier should be contacted on")]
    public string? Phone { get; set; }

    /// <summary>
    /// A collection of addresses associated to the supplier
    /// </summary>
    [DataMember(Order = 6)]
    [FieldNameAttribute("Addresses")]
    [Description("A collection of addresses associated to the supplier")]
    public List<Address> Addresses { get; set; }

    /// <summary>
    /// The supplier's registration number
    /// </summary>
    [DataMember(Order = 7)]
    [FieldNameAttribute("Registration Number")]
    [Description("The supplier's registration number")]
    public string? RegistrationNumber { get; set; }

    /// <summary>
    /// The supplier's tax number
    /// </summary>
    [DataMember(Order = 8)]
    [FieldNameAttribute("Tax Number")]
    [Description("The supplier's tax number")]
    public string? TaxNumber { get; set; }

    /// <summary>
    /// The current state of the supplier
    /// </summary>
    [DataMember(Order = 9)]
    [FieldNameAttribute("Supplier Status")]
    [Required]
    [Description("The current state of the supplier")]
    public SupplierStatus Status { get; set; }

    /// <summary>
    /// The date this data was last modified on Dorvania's record
    /// </summary>
    [DataMember(Order = 10)]
    [FieldNameAttribute("Modified Date")]
    [ModifiedDateDescription]
    public DateTime? ModifiedDate { get; set; }

    /// <summary>
    /// The date this data was last modified on source system
    /// </summary>
    [DataMember(Order = 11)]
    [FieldNameAttribute("Source Modified Date")]
    [SourceModifiedDateDescription]
    public DateTime? SourceModifiedDate { get; set; }

    /// <summary>
    /// The default currency for transactions recorded against the supplier
    /// </summary>
    [DataMember(Order = 12)]
    [FieldNameAttribute("Default Currency")]
    [Description("The default currency for transactions recorded against the supplier")]
    public string? DefaultCurrency { get; set; }

    /// <summary>
    /// Addresses starts empty; IsSparseDeleted also takes a null list as empty.
    /// </summary>
    public Supplier()
    {
        Addresses = new List<Address>();
    }

    /// <summary>
    /// This is a special marker that the record has been deleted, but the deletion is so sparse that we cannot identify what was deleted
    /// </summary>
    /// <returns>The supplier has been sparse deleted</returns>
    public bool IsSparseDeleted()
    {
        // A supplier counts as sparse deleted only when Id is set, Status is Archived and every
        // other listed field is null or empty. A single non-null field, for example a leftover
        // SupplierName, makes this false. RegistrationNumber is not part of the test, so a value
        // there leaves the result unchanged. A null Addresses list counts as empty.
        return (
            // Id is still required - used as the 'deleted Id marker'
            Id != null &&
            // Only need to 'tell' Dorvania that a supplier is archived - we don't need
            // to bother setting any other values to be null as `IsDeleted = true` will tell Dorvania to remove the rest of the stored information
            Status == SupplierStatus.Archived &&
            // We don't need these as we're giving Dorvania a 'hint' that the record is archived. (the fact that we're returning this in a batch response tells Dorvania that it may have been deleted, and the fact that it's archived tells us it has been)
            ModifiedDate == null &&
            SourceModifiedDate == null &&
            SupplierName == null &&
            ContactName == null &&
            EmailAddress == null &&
            Phone == null &&
            TaxNumber == null &&
            DefaultCurrency == null &&
            (Addresses == null || Addresses.Count == 0)
        );
    }
}
