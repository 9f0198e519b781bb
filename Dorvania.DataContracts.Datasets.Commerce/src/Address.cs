/*
 * Defines the serializable shape of one postal address: an address type plus free-text lines,
 * city, region, country and postal code, all held as plain settable strings with no validation.
 * The DataMember Order values set the sequence of members when serialized, and they step by 100 so
 * a new member can sit between two others without renumbering.
 */
namespace Dorvania.DataContracts.Datasets.Commerce
{
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using Dorvania.Infrastructure.Serialization;

    /// <summary>
    /// Has no Id and does not implement IDatasetEntity, so it has no identity of its own and is
    /// reached through its owner, such as Customer.Addresses.
    /// </summary>
    [DataContract]
    [Description("An address")]
    public class Address
    {
        [DataMember(Order = 100)]
        [FieldName("Address Type")]
        [Description("The type of the address")]
        public AddressType Type { get; set; }

        [DataMember(Order = 200)]
        [FieldName("Line 1")]
        [Description("The first line of the address")]
        public string Line1 { get; set; }
        
        [DataMember(Order = 300)]
        [FieldName("Line 2")]
        [Description("The second line of the address")]
        public string Line2 { get; set; }

        [DataMember(Order = 400)]
        [FieldName("City")]
        [Description("The third line of the address, or city")]
        public string City { get; set; }
        
        [DataMember(Order = 500)]
        [FieldName("Region")]
        [Description("The fourth line of the address, or region")]
        public string Region { get; set; }
        
        [DataMember(Order = 600)]
        [FieldName("Country")]
        [Description("The country for the address")]
        public string Country { get; set; }

        [DataMember(Order = 700)]
        [FieldName("Postal/Zip Code")]
        [Description("The postal (or zip) code for the address")]
        public string PostalCode { get; set; }
    }
}
