/*
 * Wraps a list of Project records and the data standard version string as an IDataset. The
 * constructor starts Projects as an empty list, so a newly built dataset can be filled with Add
 * without a null check.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Dorvania.Infrastructure.Serialization;
using Dorvania.DataContracts.Datasets.DataInterfaces;
using Dorvania.DataContracts.Datasets.DataInterfaces.Descriptions;

namespace Dorvania.DataContracts.Datasets
{
    [DataContract]
    public class ProjectsDataset : IDataset
    {
        [DataMember(Order = 1)]
        [FieldName("Projects")]
        [System.ComponentModel.Description("A collection of projects for tracking transactions")]
        public List<Project> Projects { get; set; }

        [DataMember(Order = 2)]
        [FieldName("Dorvania Data Standard Version")]
        [ContractVersionDescription]
        public string ContractVersion { get; set; }

        public ProjectsDataset()
        {
            Projects = new List<Project>();
        }
    }
}
