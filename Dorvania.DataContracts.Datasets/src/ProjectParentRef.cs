/*
 * Links a project to its immediate parent, implementing IDatasetEntityRefWithName: a required
 * identifier, an optional display name, and the parent's type as a ProjectParentRefType.
 * Project.ParentRef holds this link, and a null ParentRef is one of the conditions
 * Project.IsSparseDeleted checks.
 */
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Dorvania.Infrastructure.Serialization;
using Dorvania.DataContracts.Datasets.DataInterfaces;

namespace Dorvania.DataContracts.Datasets
{
    [DataContract]
    [FieldName("Project Parent Reference")]
    [System.ComponentModel.Description("Details of the link to the immediate parent reference of this project")]
    public class ProjectParentRef : IDatasetEntityRefWithName
    {
        [DataMember(Order = 1)]
        [FieldName("Identifier")]
        [Required]
        [System.ComponentModel.Description("The identifier for this project's immediate parent")]
        public string Id { get; set; }

        [DataMember(Order = 2)]
        [FieldName("Name")]
        [System.ComponentModel.Description("The name for this project's immediate parent")]
        public string Name { get; set; }

        /// <summary>
        /// Type is an enum, so an unset Type holds the enum's default value rather than null.
        /// </summary>
        [DataMember(Order = 3)]
        [FieldName("Type")]
        [System.ComponentModel.Description("The type for this project's immediate parent")]
        public ProjectParentRefType Type { get; set; }
    }
}
