/*
 * Carries delivery details for ordered goods: ShipTo pairs a named contact with an Address, and
 * ShipToContact holds that contact's name, email and phone as plain strings. Both classes are data
 * contracts with members ordered from 100, and either member of ShipTo may be left null.
 */
using System.Runtime.Serialization;
using Dorvania.Infrastructure.Serialization;

namespace Dorvania.DataContracts.Datasets
{
    [DataContract]
    [FieldName("Ship To")]
    [System.ComponentModel.Description("Delivery details for any goods that have been ordered")]
    public class ShipTo
    {
        [DataMember(Order = 100)]
        [FieldName("Contact")]
        [System.ComponentModel.Description("Details of the named contact at the delivery address")]
        public ShipToContact Contact { get; set; }

        [DataMember(Order = 200)]
        [FieldName("Address")]
        [System.ComponentModel.Description("Delivery address for any goods that have been ordered")]
        public Address Address { get; set; }
    }

    /// <summary>
    /// This class serializes under the field name Contact Details, while the ShipTo member that
    /// holds it is labelled Contact. The email and phone are free text, with no format checks here.
    /// </summary>
    [DataContract]
    [FieldName("Contact Details")]
    [System.ComponentModel.Description("Details of the named contact at the delivery address")]
    public class ShipToContact
    {
        [DataMember(Order = 100)]
        [FieldName("Name")]
        [System.ComponentModel.Description("Name of the contact at the delivery address")]
        public string Name { get; set; }

        [DataMember(Order = 200)]
        [FieldName("Email")]
        [System.ComponentModel.Description("Email address of the contact at the delivery address")]
        public string Email { get; set; }

        [DataMember(Order = 300)]
        [FieldName("Phone")]
        [System.ComponentModel.Description("Phone number of the contact at the delivery address")]
        public string Phone { get; set; }
    }
}
