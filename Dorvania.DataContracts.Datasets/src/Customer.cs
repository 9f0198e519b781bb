/*
 * A serializable customer record whose data members carry a fixed serialization order, a display
 * field name and a description. The constructor starts both collections empty. Because of this, a
 * new instance given only an Id and an Archived status already passes IsSparseDeleted, which
 * treats such a record as a deletion marker rather than a full customer.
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
    /// A customer record. It can also act as a sparse deletion marker.
    /// </summary>
    [DataContract]
    [FieldName("Customer")]
    [Description("A customer is a person or organisation who buys goods or services")]
    public class Customer : IDatasetEntity, IDatasetCanBeSparseDeleted
    {
        /// <summary>
        /// The Order values 1 to 13 set the order in which the data contract serializer writes and
        /// reads members. Renumbering or inserting a member changes that element order for every
        /// consumer of the contract.
        /// </summary>
        [DataMember(Order = 1)]
        [FieldName("Identifier")]
        [Description("The identifier for the customer, unique for the company")]
        public string Id { get; set; }

        [DataMember(Order = 2)]
        [FieldName("Customer Name")]
        [Description("The name for the customer, typically a company name")]
        public string CustomerName { get; set; }

        [DataMember(Order = 3)]
        [FieldName("Contact Name")]
        [Description("The name of the main contact for the customer")]
        public string ContactName { get; set; }

        [DataMember(Order = 4)]
        [FieldName("Email Address")]
        [Description("The preferred Email address the customer should be contacted on")]
        public string EmailAddress { get; set; }

        [DataMember(Order = 5)]
        [FieldName("Default Currency")]
        [Description("The default currency for transactions recorded against the customer")]
        public string DefaultCurrency { get; set; }

        [DataMember(Order = 6)]
        [FieldName("Phone")]
        [Description("The preferred phone number the customer should be contacted on")]
        public string Phone { get; set; }

        [DataMember(Order = 7)]
        [FieldName("Addresses")]
        [Description("A collection of addresses associated to the customer")]
        public List<Address> Addresses { get; set; }

        [DataMember(Order = 8)]
        [FieldName("Contacts")]
        [Description("A collection of alternative contacts for the customer")]
        public List<Contact> Contacts { get; set; }

        [DataMember(Order = 9)]
        [FieldName("Registration Number")]
        [Description("The customer's registration number")]
        public string RegistrationNumber { get; set; }

        [DataMember(Order = 10)]
        [FieldName("Tax Number")]
        [Description("The customer's tax number")]
        public string TaxNumber { get; set; }

        /// <summary>
        /// Status is a non-nullable enum, so Required can never find it null and always passes. An
        /// unset Status holds the enum's default value, and IsSparseDeleted relies on it being
        /// exactly Archived.
        /// </summary>
        [DataMember(Order = 11)]
        [FieldName("Customer Status")]
        [Description("The current state of the customer")]
        [Required]
        public CustomerStatus Status { get; set; }

        /// <summary>
        /// Both dates are nullable so that IsSparseDeleted can tell an absent date from a set one.
        /// A non-nullable DateTime would always hold a value and so could never mark a record as
        /// sparse.
        /// </summary>
        [DataMember(Order = 12)]
        [FieldName("Modified Date")]
        [ModifiedDateDescription]
        public DateTime? ModifiedDate { get; set; }

        [DataMember(Order = 13)]
        [FieldName("Source Modified Date")]
        [SourceModifiedDateDescription]
        public DateTime? SourceModifiedDate { get; set; }

        /// <summary>
        /// Collections start empty; the sparse deletion check also takes a null one as empty.
        /// </summary>
        public Customer()
        {
            // With these defaults, new Customer { Id = "C-1", Status = CustomerStatus.Archived }
            // is already a deletion marker.
            Addresses = new List<Address>();
            Contacts = new List<Contact>();
        }

        /// <summary>
        /// True when the record only marks a deletion: it has a non-blank Id, Status is Archived,
        /// and every other field is unset. Unlike CreditNote, a whitespace-only Id is rejected
        /// here. Addresses or Contacts set to null count as empty.
        /// </summary>
        public bool IsSparseDeleted()
        {
            // For example, Id "C-1" with Status Archived and everything else unset gives true.
            // Setting Phone to "" gives false, because only null counts as unset for the strings,
            // not empty. Adding one Address also gives false.
            return !string.IsNullOrWhiteSpace(Id) 
                   && Status == CustomerStatus.Archived
                   && !ModifiedDate.HasValue
                   && !SourceModifiedDate.HasValue
                   && CustomerName == null
                   && ContactName == null
                   && EmailAddress == null
                   && DefaultCurrency == null
                   && Phone == null
                   && RegistrationNumber == null
                   && TaxNumber == null
                   && (Addresses == null || Addresses.Count == 0)
                   && (Contacts == null || Contacts.Count == 0);
        }
    }
}
