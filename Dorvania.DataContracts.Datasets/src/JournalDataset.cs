/*
 * Top-level container for a company's journal entries, alongside the data standard version. It is
 * serialized as the entry list first, then ContractVersion.
 */
using Dorvania.DataContracts.Datasets.DataInterfaces;
using Dorvania.DataContracts.Datasets.DataInterfaces.Descriptions;
using Dorvania.Infrastructure.Serialization;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Dorvania.DataContracts.Datasets
{
    [DataContract]
    public class JournalDataset : IDataset
    {
        [DataMember(Order = 1)]
        [FieldName("Journal Entries")]
        [Description("A collection of journal entries")]
        public List<JournalEntry> JournalEntries { get; set; }

        [DataMember(Order = 2)]
        [FieldName("Dorvania Data Standard Version")]
        [ContractVersionDescription]
        public string ContractVersion { get; set; }

        /// <summary>
        /// Starts with an empty list when constructed in code. DataContractSerializer skips
        /// constructors, so with that serializer an absent collection stays null.
        /// </summary>
        public JournalDataset()
        {
            JournalEntries = new List<JournalEntry>();
        }
    }
}
