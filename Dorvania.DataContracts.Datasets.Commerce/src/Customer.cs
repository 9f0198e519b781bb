// ReSharper disable once CheckNamespace
namespace Dorvania.DataContracts.Datasets.Commerce
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using Dorvania.DataContracts.Datasets.DataInterfaces;
    using Dorvania.DataContracts.Datasets.DataInterfaces.Descriptions;
    using Dorvania.Infrastructure.Serialization;

    /// <summary>
    /// One customer record in the commerce datasets; CustomersDataset carries a list of these,
    /// while an Order points to a customer only through the lighter CustomerRef with an id and a
    /// name.
    /// </summary>
    [DataContract]
    [FieldName("Customer")]
    [Description("A customer of a commerce company")]
    public class Customer: IDatasetEntity
    {
        /// <summary>
        /// This is the value a CustomerRef.Id carries when an order refers to this customer.
        /// </summary>
        [DataMember(Order = 100)]
        [FieldName("Id")]
        [Description("The identifier for the customer, unique for the company")]
        public string Id { get; set; }
        
        [DataMember(Order = 200)]
        [FieldName("Customer Name")]
        [Description("The name for the customer")]
        public string CustomerName { get; set; }
        
        [DataMember(Order = 300)]
        [FieldName("Email Address")]
        [Description("The email for the customer")]
        public string EmailAddress { get; set; }
        
        [DataMember(Order = 400)]
        [FieldName("Default Currency")]
        [Description("The currency for the customer")]
        public string DefaultCurrency { get; set; }
        
        /// <summary>
        /// Order jumps from 400 to 600 here; serialization sorts members by the Order value, so the
        /// gap leaves the sequence unchanged and leaves 500 free.
        /// </summary>
        [DataMember(Order = 600)]
        [FieldName("Phone")]
        [Description("The preferred phone number the customer should be contacted on")]
        public string Phone { get; set; }
        
        /// <summary>
        /// Nothing in the class creates this list, so it is null until a caller assigns it.
        /// </summary>
        [DataMember(Order = 700)]
        [FieldName("Addresses")]
        [Description("A collection of addresses associated to the customer")]
        public List<Address> Addresses { get; set; }
        
        [DataMember(Order = 800)]
        [FieldName("Note")]
        [Description("A note set for the customer")]
        public string Note { get; set; }
        
        /// <summary>
        /// Non-nullable, so an unset value is DateTime.MinValue, whereas the two later dates can be
        /// null to mean unknown.
        /// </summary>
        [DataMember(Order = 900)]
        [FieldName("Modified Date")]
        [Description("The date the customer was created in the originating system")]
        public DateTime CreatedDate { get; set; }
        
        [DataMember(Order = 1000)]
        [FieldName("Modified Date")]
        [ModifiedDateDescription]
        public DateTime? ModifiedDate { get; set; }
        
        [DataMember(Order = 1100)]
        [FieldName("Source Modified Date")]
        [SourceModifiedDateDescription]
        public DateTime? SourceModifiedDate { get; set; }

    }
}
