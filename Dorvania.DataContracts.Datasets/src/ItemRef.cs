/*
 * Points to an item by identifier, with an optional name carried alongside. It is serialized in
 * Order 1 then 2.
 */
using Dorvania.DataContracts.Datasets.DataInterfaces;
using Dorvania.Infrastructure.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Dorvania.DataContracts.Datasets
{
    [DataContract]
    public class ItemRef : IDatasetEntityRefWithName
    {
        /// <summary>
        /// The only Required member. Name may be null while Id is set.
        /// </summary>
        [DataMember(Order = 1)]
        [FieldName("Identifier")]
        [Required]
        [Description("The reference identifier for the item")]
        public string Id { get; set; }

        [DataMember(Order = 2)]
        [FieldName("Name")]
        [Description("The name of the item referenced by the identifier")]
        public string Name { get; set; }
    }
}
