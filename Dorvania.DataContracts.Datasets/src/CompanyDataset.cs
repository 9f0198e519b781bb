/*
 * Carries the profile of one linked company: its names, references, contact collections,
 * accounting dates, currency and source links, plus the WebLink type used in its link list.
 * Address, Phone and WebLink instances nest inside it as lists, and the constructor creates those
 * three lists empty so callers can add to them straight away. Member orders step by 100, which
 * leaves gaps where a new member could sit between two existing ones without renumbering.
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
    [DataContract]
    public class CompanyDataset
    {
        /// <summary>
        /// No member of this class carries Required, and nothing here checks that a name or
        /// reference is present.
        /// </summary>
        [DataMember(Order = 100)]
        [FieldName("Company Name")]
        [Description("Name of the linked company")]
        public string CompanyName { get; set; }

        [DataMember(Order = 200)]
        [FieldName("Originating System Reference")]
        [Description("A unique reference for the company as provided by the originating system")]
        public string AccountingPlatformRef { get; set; }

        [DataMember(Order = 300)]
        [FieldName("Company Legal Name")]
        [Description("The legal registered name of the linked company")]
        public string CompanyLegalName { get; set; }

        [DataMember(Order = 400)]
        [FieldName("Addresses")]
        [Description("A collection of addresses associated with the company")]
        public List<Address> Addresses { get; set; }

        [DataMember(Order = 500)]
        [FieldName("Phone Numbers")]
        [Description("A collection of phone numbers associated with the company")]
        public List<Phone> PhoneNumbers { get; set; }

        [DataMember(Order = 600)]
        [FieldName("Web Links")]
        [Description("A collection of web links associated with the company")]
        public List<WebLink> WebLinks { get; set; }

        /// <summary>
        /// LedgerLockDate, FinancialYearStartDate and CreatedDate are nullable, so an absent date
        /// stays null instead of reading as DateTime.MinValue.
        /// </summary>
        [DataMember(Order = 700)]
        [FieldName("Ledger Lock Date")]
        [Description("Represents the closing date for the accounting books. Transactions before this date are protected from changes hence cannot be altered")]
        public DateTime? LedgerLockDate { get; set; }

        [DataMember(Order = 800)]
        [FieldName("Registration Number")]
        [Description("The registration number given to the linked company by the companies authority in the country of origin")]
        public string RegistrationNumber { get; set; }

        [DataMember(Order = 900)]
        [FieldName("Tax Number")]
        [Description("The company tax number")]
        public string TaxNumber { get; set; }

        [DataMember(Order = 1000)]
        [FieldName("Financial Year Start Date")]
        [Description("The date for the start of the financial year of the company")]
        public DateTime? FinancialYearStartDate { get; set; }

        [DataMember(Order = 1100)]
        [FieldName("Base Currency")]
        [Description("The currency set in the linked company's accounting platform")]
        public string BaseCurrency { get; set; }

        /// <summary>
        /// The constructor does not create SourceUrls, so it stays null until a caller assigns a
        /// dictionary.
        /// </summary>
        [DataMember(Order = 1200)]
        [FieldName("Source URLs")]
        [Description("URL addresses for the originating system. For example, potential use cases include 'deeplinking' to the originating system")]
        public Dictionary<string, string> SourceUrls { get; set; }

        [DataMember(Order = 1300)]
        [FieldName("Created Date")]
        [Description("The date the linked company was created in the accounting platform")]
        public DateTime? CreatedDate { get; set; }

        /// <summary>
        /// DataContractSerializer does not run this constructor when it deserializes, so a list
        /// missing from the payload can still be null afterwards.
        /// </summary>
        public CompanyDataset()
        {
            Addresses = new List<Address>();
            PhoneNumbers = new List<Phone>();
            WebLinks = new List<WebLink>();
        }
    }

    /// <summary>
    /// WebLink pairs a required link type with a URL string, and nothing here checks that the URL
    /// is well formed.
    /// </summary>
    [DataContract]
    public class WebLink
    {
        [DataMember(Order = 100)]
        [FieldName("Link Type")]
        [Description("The type of the weblink")]
        [Required]
        public WebLinkType Type { get; set; }

        [DataMember(Order = 200)]
        [FieldName("URL")]
        [Description("The full URL for the weblink")]
        public string Url { get; set; }

        public WebLink()
        {
        }
    }
}
