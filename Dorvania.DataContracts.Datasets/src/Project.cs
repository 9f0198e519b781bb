/*
 * Describes a project used to track transactions: its identity and name, modification dates, an
 * optional parent link, a default currency and a required status. It implements IDatasetEntity and
 * IDatasetCanBeSparseDeleted. IsSparseDeleted lets consumers recognise a record that carries only
 * an identifier and an Archived status.
 */
using Dorvania.DataContracts.Datasets.DataInterfaces;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Dorvania.Infrastructure.Serialization;
using Dorvania.DataContracts.Datasets.DataInterfaces.Descriptions;

namespace Dorvania.DataContracts.Datasets
{
    [DataContract]
    [FieldName("Project")]
    [System.ComponentModel.Description("Details of a project used for tracking transactions")]
    public class Project : IDatasetEntity, IDatasetCanBeSparseDeleted
    {
        [DataMember(Order = 1)]
        [FieldName("Identifier")]
        [System.ComponentModel.Description("The identifier for the Project, unique for the company")]
        public string Id { get; set; }

        [DataMember(Order = 2)]
        [FieldName("Project Name")]
        [System.ComponentModel.Description("The name for the Project")]
        public string ProjectName { get; set; }

        [DataMember(Order = 3)]
        [FieldName("Modified Date")]
        [ModifiedDateDescription]
        public DateTime? ModifiedDate { get; set; }

        [DataMember(Order = 4)]
        [FieldName("Source Modified Date")]
        [SourceModifiedDateDescription]
        public DateTime? SourceModifiedDate { get; set; }

        [DataMember(Order = 5)]
        [FieldName("Project Parent Reference")]
        [System.ComponentModel.Description("The reference for this item's immediate parent")]
        public ProjectParentRef ParentRef { get; set; }

        [DataMember(Order = 6)]
        [FieldName("Default Currency")]
        [System.ComponentModel.Description("The default currency for transactions recorded against the Project")]
        public string DefaultCurrency { get; set; }

        [DataMember(Order = 7)]
        [FieldName("Project Status")]
        [Required]
        [System.ComponentModel.Description("The current state of the Project")]
        public ProjectStatus Status { get; set; }

        public bool IsSparseDeleted()
        {
            // Returns true only when Id is set, Status is Archived, and every other member is null
            // or has no value. For example, a record holding only Id "p1" and Status Archived
            // returns true, while the same record with a ProjectName returns false. A null Id
            // always gives false.
            return (Id != null && ProjectName == null && !ModifiedDate.HasValue
                && !SourceModifiedDate.HasValue && ParentRef == null && DefaultCurrency == null
                && Status == ProjectStatus.Archived);
        }
    }
}
