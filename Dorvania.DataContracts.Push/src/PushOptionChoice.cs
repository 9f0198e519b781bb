/*
 * A PushOption plus a Value string; enum choices store the member name there.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Dorvania.DataContracts.Push
{
    [DataContract]
    public class PushOptionChoice : PushOption
    {
        [DataMember(Order = 1)]
        [Required]
        public string Value { get; set; }
    }
}
