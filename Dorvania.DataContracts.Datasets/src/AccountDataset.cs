/*
 * Defines the serialisable shape of a company's general ledger: a dataset holding a list of
 * nominal accounts, a list of category mappings and a contract version string. Each mapping points
 * back to an account through an AccountRef carrying its Id and Name. A mapping can hold a
 * suggested category and a confirmed category, both built from the shared three-level
 * AccountCategory fields. AccountCategoryPatch reuses AccountRef and ConfirmedAccountCategory to
 * carry only a confirmed category for one account. DataMember Order values fix the sequence
 * members are written in, and Account exposes IsSparseDeleted to recognise a tombstone record.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Dorvania.DataContracts.Datasets.DataInterfaces;
using Dorvania.DataContracts.Datasets.DataInterfaces.Descriptions;
using Dorvania.Infrastructure.Serialization;

namespace Dorvania.DataContracts.Datasets
{    
    /// <summary>
    /// The general ledger of a company, including nominal accounts, balances, and category mappings
    /// </summary>
    [DataContract]
    public class AccountDataset : IDataset
    {
        /// <summary>
        /// Starts both collections empty, so a dataset built with new can be appended to without
        /// null checks. ContractVersion is left null.
        /// </summary>
        public AccountDataset()
        {
            Accounts = new List<Account>();
            Categories = new List<AccountCategoryMapping>();
        }


        /// <summary>
        /// Order values on this type step by 100 (100, 200, 300), so a member can be inserted
        /// between two existing ones without renumbering the rest.
        /// </summary>
        [DataMember(Order = 100)]
        [FieldName("Nominal Accounts")]
        [Description("A collection of nominal accounts that makes up the general ledger or chart of accounts")]
        public List<Account> Accounts { get; set; }

        [DataMember(Order = 200)]
        [FieldName("Account Categories")]
        [Description("A collection of categorisation information for nominal accounts")]
        public List<AccountCategoryMapping> Categories { get; set; }

        [DataMember(Order = 300)]
        [FieldName("Dorvania Data Standard Version")]
        [ContractVersionDescription]
        public string ContractVersion { get; set; }
    }

    /// <summary>
    /// Nominal Accounts are the categories a business uses to record transactions
    /// </summary>
    [DataContract]
    [FieldName("Nominal Account")]
    [Description("Nominal Accounts are the categories a business uses to record transactions")]
    public class Account : IDatasetEntity, IDatasetCanBeSparseDeleted
    {
        /// <summary>
        /// IsSparseDeleted requires Id to be non-null, and AccountRef carries this same identifier
        /// to link other records to the account.
        /// </summary>
        [DataMember(Order = 1)]
        [FieldName("Account ID")]
        [Description("The identifier for the account, unique for the company")]
        public string Id { get; set; }

        [DataMember(Order = 2)]
        [FieldName("Nominal Code")]
        [Description("The external reference given to each nominal account for a business")]
        public string NominalCode { get; set; }

        [DataMember(Order = 3)]
        [FieldName("Name")]
        [Description("Name of the account")]
        public string Name { get; set; }

        [DataMember(Order = 4)]
        [FieldName("Description")]
        [Description("Description of the account")]
        public string Description { get; set; }

        /// <summary>
        /// FullyQualifiedCategory is the dot-separated path without the leaf, and
        /// FullyQualifiedName extends it with the account's own segment, as the examples show:
        /// Liability.Current plus VAT gives Liability.Current.VAT.
        /// </summary>
        [DataMember(Order = 5)]
        [FieldName("Fully Qualified Category")]
        [Description(
            "The full category of the account e.g. Liability.Current or Income.Revenue")]
        public string FullyQualifiedCategory { get; set; }

        [DataMember(Order = 6)]
        [FieldName("Fully Qualified Name")]
        [Description(
            "The full name of the account e.g. Liability.Current.VAT or Income.Revenue.Sales")]
        public string FullyQualifiedName { get; set; }

        [DataMember(Order = 7)]
        [FieldName("Currency")]
        [Description("The currency of the account")]
        public string Currency { get; set; }

        /// <summary>
        /// A null balance, unlike 0, records no balance at all, and IsSparseDeleted requires null
        /// here.
        /// </summary>
        [DataMember(Order = 8)]
        [FieldName("Current Balance")]
        [Description("The current balance in the account")]
        public decimal? CurrentBalance { get; set; }

        /// <summary>
        /// Type and Status are both read by IsSparseDeleted. Only the pairing of Archived with
        /// Unknown can mark a tombstone, so an archived account of any known type still counts as a
        /// live record.
        /// </summary>
        [DataMember(Order = 9)]
        [FieldName("Account Type")]
        [Description("The type, or base category, of the account")]
        [Required]
        public AccountType Type { get; set; }

        [DataMember(Order = 10)]
        [FieldName("Account Status")]
        [Description("The status of the account")]
        [Required]
        public AccountStatus Status { get; set; }

        /// <summary>
        /// As a plain bool, IsBankAccount always has a value (false when unset), and
        /// IsSparseDeleted ignores it.
        /// </summary>
        [DataMember(Order = 11)]
        [FieldName("Is Bank Account?")]
        [Description("Confirms whether the nominal account represents a bank account or not")]
        [Required]
        public bool IsBankAccount { get; set; }

        [DataMember(Order = 12)]
        [FieldName("Modified Date")]
        [ModifiedDateDescription]
        public DateTime? ModifiedDate { get; set; }
        
        /// <summary>
        /// ModifiedDate and SourceModifiedDate are both nullable, and both must be null for
        /// IsSparseDeleted to return true.
        /// </summary>
        [DataMember(Order = 13)]
        [FieldName("Source Modified Date")]
        [SourceModifiedDateDescription]
        public DateTime? SourceModifiedDate { get; set; }

        /// <summary>
        /// Unlike the other members, this list is initialised inline, so a new Account starts with
        /// an empty list rather than null.
        /// </summary>
        [DataMember(Order = 14)]
        [FieldName("Valid Datatype Links")]
        [Description("Describes which fields on other data types are valid links to this account in the originating system")]
        public List<ValidDatatypeLinks> ValidDatatypeLinks { get; set; } = new List<ValidDatatypeLinks>();

        /// <summary>
        /// True when the record carries only its Id, marked Archived with an Unknown type and
        /// every optional field null. This is a tombstone meaning the account was deleted at
        /// source. Name, IsBankAccount and ValidDatatypeLinks are not checked, so they may still
        /// hold values. Adding a new nullable field means deciding whether it belongs in this test.
        /// </summary>
        public bool IsSparseDeleted()
        {
            // Worked example: an Account with Id "a1", Status Archived, Type Unknown and nothing
            // else set returns true. Giving it Currency "GBP", or a CurrentBalance of 0, makes it
            // return false, since 0 is not null. A null Id returns false before any other test
            // runs, because && short-circuits.
            return Id != null && Status == AccountStatus.Archived && Type == AccountType.Unknown &&
                   CurrentBalance == null && ModifiedDate == null && SourceModifiedDate == null &&
                   NominalCode == null && Description == null && FullyQualifiedCategory == null &&
                   FullyQualifiedName == null && Currency == null;
        }
    }

    /// <summary>
    /// Categorisation information for a nominal account
    /// </summary>
    [DataContract]
    [FieldName("Account Category")]
    [Description("Categorisation information for a nominal account")]
    public class AccountCategoryMapping
    {
        /// <summary>
        /// AccountRef links the mapping to an Account by Id; the mapping holds no copy of the
        /// account's other fields.
        /// </summary>
        [DataMember(Order = 100)]
        [FieldName("Nominal Account Reference")]
        [Description("Reference to the nominal account the category is linked to")]
        public AccountRef AccountRef { get; set; }

        /// <summary>
        /// Suggested and Confirmed are independent properties, so a mapping can carry one, both or
        /// neither.
        /// </summary>
        [DataMember(Order = 200)]
        [FieldName("Suggested Category")]
        [Description("Suggested category for the account")]
        public SuggestedAccountCategory Suggested { get; set; }

        [DataMember(Order = 300)]
        [FieldName("Confirmed Category")]
        [Description("Confirmed category for the account")]
        public ConfirmedAccountCategory Confirmed { get; set; }
    }
    
    /// <summary>
    /// A reference carries the account's Id to identify it and its Name beside it, so the name can
    /// be shown without a separate lookup.
    /// </summary>
    [DataContract]
    [FieldName("Nominal Account Reference")]
    [Description("Link to a nominal account. For more information, see the account type")]
    public class AccountRef : IDatasetEntityRefWithName
    {
        [DataMember(Order = 1)]
        [FieldName("Account ID")]
        [Description("The identifier for the account")]
        public string Id { get; set; }
        
        [DataMember(Order = 2)]
        [FieldName("Name")]
        [Description("Name of the account")]
        public string Name { get; set; }
    }
    
    [DataContract]
    [FieldName("Valid Datatype Links")]
    [Description("Describes which external fields are valid links to this account in the originating system")]
    public class ValidDatatypeLinks
    {
        public ValidDatatypeLinks()
        {
            Links = new List<string>();
        }

        [DataMember(Order = 100)]
        [FieldName("Property")]
        [Description("The field on the source data type that other data types can link to")]
        public string Property { get; set; }
        
        /// <summary>
        /// Each entry is a dotted absolute path from a data type down to the linking field, as the
        /// Invoice.LineItems.AccountRef.Id example shows.
        /// </summary>
        [DataMember(Order = 200)]
        [FieldName("Links")]
        [Description("A collection of absolute names of fields from other data types, e.g. Invoice.LineItems.AccountRef.Id")]
        public List<string> Links { get; set; }
    }

    /// <summary>
    /// Abstract base holding the Type, Subtype and DetailType strings shared by
    /// SuggestedAccountCategory and ConfirmedAccountCategory, neither of which adds members. The
    /// DataContractKnownType attributes list those two subclasses against the numbers 1000 and
    /// 2000.
    /// </summary>
    [DataContract]
    [FieldName("Account Category")]
    [DataContractKnownType(1000, typeof(SuggestedAccountCategory))]
    [DataContractKnownType(2000, typeof(ConfirmedAccountCategory))]
    public abstract class AccountCategory
    {
        /// <summary>
        /// Type, Subtype and DetailType run from broad to detailed, for example Asset, Current,
        /// AccountsReceivable. They are free strings, not the AccountType enum used on Account.
        /// </summary>
        [DataMember(Order = 100)]
        [FieldName("Account Type")]
        [Description("The type of the account, such as 'Asset' or 'Liability'")]
        public string Type { get; set; }
        
        [DataMember(Order = 200)]
        [FieldName("Account Subtype")]
        [Description("The sub-type of the account, such as 'Current' or 'NonCurrent'")]
        public string Subtype { get; set; }
        
        [DataMember(Order = 300)]
        [FieldName("Detail Type")]
        [Description("The detailed type of the account, such as 'AccountsReceivable' or 'AccountsPayable'")]
        public string DetailType { get; set; }
    }

    /// <summary>
    /// Adds nothing to AccountCategory; the separate type is what tells a confirmed category apart
    /// from a suggested one in a payload.
    /// </summary>
    [DataContract]
    [FieldName("Confirmed Category")]
    public class ConfirmedAccountCategory : AccountCategory
    {
    }


    [DataContract]
    [FieldName("Suggested Category")]
    public class SuggestedAccountCategory : AccountCategory
    {
    }
    
    /// <summary>
    /// Has no Suggested member, so a patch built from it can only set the confirmed side of one
    /// account's category.
    /// </summary>
    [DataContract]
    [FieldName("Account Category Patch")]
    public class AccountCategoryPatch
    {
        [DataMember(Order = 100)]
        [FieldName("Nominal Account Reference")]
        [Description("Reference to the nominal account the category is linked to")]
        public AccountRef AccountRef { get; set; }

        [DataMember(Order = 200)]
        [FieldName("Confirmed Category")]
        [Description("Confirmed category for the account")]
        public ConfirmedAccountCategory Confirmed { get; set; }
    }
}
