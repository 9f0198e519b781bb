/*
 * Generic link to a record, made of an identifier plus the name of the data type it belongs to.
 * JournalEntry uses it to point at its source record.
 */
using Dorvania.DataContracts.Datasets.DataInterfaces;
using Dorvania.Infrastructure.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Dorvania.DataContracts.Datasets
{
    /// <summary>
    /// Registers ContactRef as a known subtype, so a ContactRef can be serialized in any RecordRef
    /// slot.
    /// </summary>
    [DataContract]
    [Description("Link to a record.")]
    [DataContractKnownType(1000, typeof(ContactRef))]
    public class RecordRef : IDatasetEntityRef
    {
        [DataMember(Order = 1)]
        [FieldName("Identifier")]
        [Required]
        [Description("The reference identifier for the record")]
        public string Id { get; set; }

        /// <summary>
        /// Not required, so a reference can carry an Id without naming its type.
        /// </summary>
        [DataMember(Order = 2)]
        [FieldName("DataType")]
        [Description("The name of the data type for which the Id is valid.")]
        public string DataType { get; set; }
    }
}
