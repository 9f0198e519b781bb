/*
 * Links to a Project by its Id, with an optional name, implementing IDatasetEntityRefWithName; it
 * matches ProjectParentRef except that it has no Type member. The Required check on Id applies
 * only when DataAnnotations validation runs, not during plain deserialization.
 */
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Dorvania.Infrastructure.Serialization;
using Dorvania.DataContracts.Datasets.DataInterfaces;

namespace Dorvania.DataContracts.Datasets
{
    [DataContract]
    [FieldName("Project Reference")]
    [System.ComponentModel.Description("Link to a project. For more information, see the project type")]
    public class ProjectRef : IDatasetEntityRefWithName
    {
        [DataMember(Order = 1)]
        [FieldName("Identifier")]
        [Required]
        [System.ComponentModel.Description("The reference identifier for the Project")]
        public string Id { get; set; }

        [DataMember(Order = 2)]
        [FieldName("Name")]
        [System.ComponentModel.Description("The name of the Project referenced by the identifier")]
        public string Name { get; set; }
    }
}
