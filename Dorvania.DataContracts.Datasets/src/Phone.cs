/*
 * Holds one phone number as free text with a required type, and nothing here parses or checks the
 * number's format or its country and area codes.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Dorvania.DataContracts.Datasets.DataInterfaces.Descriptions;
using Dorvania.Infrastructure.Serialization;

namespace Dorvania.DataContracts.Datasets
{
    [DataContract]
    public class Phone
    {
        [DataMember(Order = 1)]
        [FieldName("Number")]
        [Description("The full number including country, and area code where applicable")]
        public string Number { get; set; }

        [DataMember(Order = 2)]
        [FieldName("Phone Type")]
        [Description("The type of phone number")]
        [Required]
        public PhoneType Type { get; set; }
    }
}
