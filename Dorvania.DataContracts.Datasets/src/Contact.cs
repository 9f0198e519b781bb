/*
 * Models one alternative contact for an account: name, email, phone numbers, a single address, a
 * required status and a modified date. Only the phone list is created up front, and Address stays
 * null until assigned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Dorvania.DataContracts.Datasets.DataInterfaces.Descriptions;
using Dorvania.Infrastructure.Serialization;

namespace Dorvania.DataContracts.Datasets
{
    [DataContract]
    [Description("A contact details any alternative contact information for an account")]
    public class Contact
    {
        [DataMember(Order = 1)]
        [FieldName("Name")]
        [Description("The name of the contact")]
        public string Name { get; set; }

        [DataMember(Order = 2)]
        [FieldName("Email")]
        [Description("The email address for the contact")]
        public string Email { get; set; }

        [DataMember(Order = 3)]
        [FieldName("Phone")]
        [Description("A collection of phone numbers for the contact")]
        public List<Phone> Phone { get; set; }

        [DataMember(Order = 4)]
        [FieldName("Address")]
        [Description("The address for the contact")]
        public Address Address { get; set; }

        /// <summary>
        /// Status is typed as CustomerStatus, so a contact uses that enum's set of states.
        /// </summary>
        [DataMember(Order = 5)]
        [FieldName("Contact Status")]
        [Description("The current state of the contact")]
        [Required]
        public CustomerStatus Status { get; set; }

        [DataMember(Order = 6)]
        [FieldName("Modified Date")]
        [ModifiedDateDescription]
        public DateTime? ModifiedDate { get; set; }

        public Contact()
        {
            // Starting with an empty list lets callers add numbers to a newly built contact
            // without a null check.
            Phone = new List<Phone>();
        }
    }
}
