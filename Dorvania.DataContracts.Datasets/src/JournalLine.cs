/*
 * Describes one line of a journal entry: a description, a required net amount before tax, a
 * currency and a nominal account reference.
 */
using System.ComponentModel.DataAnnotations;
using Dorvania.Infrastructure.Serialization;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Dorvania.DataContracts.Datasets
{
    [DataContract]
    public class JournalLine
    {
        /// <summary>
        /// The Order values 2, 4, 6 and 7 leave gaps. Serialization follows their relative order,
        /// so Description comes first and AccountRef comes last.
        /// </summary>
        [DataMember(Order = 2)]
        [FieldName("Description")]
        [Description("The description for the journal line")]
        public string Description { get; set; }

        /// <summary>
        /// NetAmount is a non-nullable decimal, so [Required] always passes. A line that was never
        /// given an amount reads as 0.
        /// </summary>
        [DataMember(Order = 4)]
        [FieldName("Net Amount")]
        [Required]
        [Description("The amount for the journal line, excluding tax")]
        public decimal NetAmount { get; set; }

        [DataMember(Order = 6)]
        [FieldName("Currency")]
        [Description("The currency for the line")]
        public string Currency { get; set; }

        [DataMember(Order = 7)]
        [FieldName("Nominal Account Reference")]
        [Description("Reference to the nominal account the line is linked to")]
        public AccountRef AccountRef { get; set; }
    }
}
