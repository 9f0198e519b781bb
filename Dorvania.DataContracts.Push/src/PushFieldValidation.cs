using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Dorvania.DataContracts.Push
{
    /// <summary>
    /// Used for both warnings and information entries. Field is marked Required but may
    /// legitimately be null when the general-message constructor is used.
    /// </summary>
    [DataContract]
    // ReSharper disable once InconsistentNaming
    public class PushFieldValidation
    {
        /// <summary>
        /// The Obsolete error stops normal code from creating an entry that has no details.
        /// </summary>
        [Obsolete("For serialiser use only", true)]
        public PushFieldValidation()
        {
        }

        /// <summary>
        /// If the information is more general validation information than field specific
        /// </summary>
        public PushFieldValidation(string details)
        {
            Details = details;
        }

        /// <summary>
        /// If the information is for a specific field, it should be included here
        /// </summary>
        public PushFieldValidation(string field, string details) : this(details)
        {
            Field = field;
        }

        /// <summary>
        /// If information has a corresponding documentation uri, it should be linked to provide the wider context support
        /// </summary>
        public PushFieldValidation(string field, string details, Uri documentationRef) : this(field, details)
        {
            Ref = documentationRef;
        }

        /// <summary>
        /// Name of related field, if any.
        /// </summary>
        [DataMember(Order = 1)]
        [Required]
        public string Field { get; set; }

        /// <summary>
        /// More information about the context of this validation result.
        /// </summary>
        [DataMember(Order = 2)]
        [Required]
        public string Details { get; set; }

        /// <summary>
        /// A doc link providing context for the type of error.
        /// </summary>
        [DataMember(Order = 3)]
        public Uri Ref { get; set; }
    }
}
