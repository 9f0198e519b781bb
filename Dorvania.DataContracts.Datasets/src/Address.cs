/*
 * Describes one postal address as a serializable data contract: a required type plus six free-text
 * parts, each carrying a display name and description next to its serialization order.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Dorvania.DataContracts.Datasets.DataInterfaces.Descriptions;
using Dorvania.Infrastructure.Serialization;

namespace Dorvania.DataContracts.Datasets
{
    [DataContract]
    public class Address
    {
        /// <summary>
        /// The Order values fix the element sequence that DataContractSerializer writes and
        /// expects, so renumbering members changes the wire shape of every address.
        /// </summary>
        [DataMember(Order = 1)]
        [FieldName("Address Type")]
        [Description("The type of the address")]
        [Required]
        public AddressType Type { get; set; }

        [DataMember(Order = 2)]
        [FieldName("Line 1")]
        [Description("The first line of the address")]
        public string Line1 { get; set; }

        [DataMember(Order = 3)]
        [FieldName("Line 2")]
        [Description("The second line of the address")]
        public string Line2 { get; set; }

        /// <summary>
        /// City and Region are plain strings with no format rule, and any text member may be left
        /// null.
        /// </summary>
        [DataMember(Order = 4)]
        [FieldName("City")]
        [Description("The third line of the address, or city")]
        public string City { get; set; }

        [DataMember(Order = 5)]
        [FieldName("Region")]
        [Description("The fourth line of the address, or region")]
        public string Region { get; set; }

        [DataMember(Order = 6)]
        [FieldName("Country")]
        [Description("The country for the address")]
        public string Country { get; set; }

        [DataMember(Order = 7)]
        [FieldName("Postal/Zip Code")]
        [Description("The postal (or zip) code for the address")]
        public string PostalCode { get; set; }
    }
}
