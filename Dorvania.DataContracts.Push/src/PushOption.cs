using Dorvania.Infrastructure.Serialization;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Dorvania.DataContracts.Push
{
    /// <summary>
    /// A push option
    /// </summary>
    [DataContract]
    [DataContractKnownType(PushOptionType.PushOptionChoice, typeof(PushOptionChoice))]
    public class PushOption
    {
        /// <summary>
        /// The type of push option
        /// </summary>
        [DataMember(Order = 1)]
        [Required]
        public OptionType Type { get; set; }

        /// <summary>
        /// The display name used for this option
        /// </summary>
        [DataMember(Order = 2)]
        [Required]
        public string DisplayName { get; set; }

        /// <summary>
        /// Help text describing this option
        /// </summary>
        [DataMember(Order = 3)]
        [Required]
        public string Description { get; set; }

        /// <summary>
        /// Properties of this option, if any additional properties are required.
        /// </summary>
        [DataMember(Order = 4)]
        public Dictionary<string, PushOption>? Properties { get; set; }

        /// <summary>
        /// Options, if this option is provided via a choice (dropdown, pick list etc)
        /// </summary>
        [DataMember(Order = 5)]
        public List<PushOptionChoice>? Options { get; set; }

        /// <summary>
        /// Is this option required, or optional
        /// </summary>
        [DataMember(Order = 6)]
        [Required]
        public bool Required { get; set; }

        /// <summary>
        /// Validation information
        /// </summary>
        [DataMember(Order = 7)]
        public PushValidationInfo? Validation { get; set; }

        /// <summary>
        /// If the option if provided via API request, then this is the uri of the HTTP Verb
        /// </summary>
        [DataMember(Order = 8)]
        public string? Rel { get; set; }
    }
}
