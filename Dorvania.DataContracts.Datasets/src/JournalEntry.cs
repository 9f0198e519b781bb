/*
 * Records one journal entry: its identifier, three dates taken from the originating system, its
 * detail lines, two modification timestamps, and an optional link to the record that produced it.
 * Every date is nullable, so an entry can arrive with any of them unknown. The lines are
 * JournalLine objects, each carrying its own net amount, currency and account reference.
 */
using Dorvania.DataContracts.Datasets.DataInterfaces;
using Dorvania.DataContracts.Datasets.DataInterfaces.Descriptions;
using Dorvania.Infrastructure.Serialization;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Dorvania.DataContracts.Datasets
{
    [DataContract]
    public class JournalEntry : IDatasetEntity
    {
        [DataMember(Order = 1)]
        [FieldName("Identifier")]
        [Description("The identifier for the journal entry, unique for the company")]
        public string Id { get; set; }

        /// <summary>
        /// PostedOn, CreatedOn and UpdatedOn all come from the originating system and are kept
        /// separate from ModifiedDate and SourceModifiedDate further down.
        /// </summary>
        [DataMember(Order = 2)]
        [FieldName("Posted On")]
        [Description("The date the entry was posted in the originating system")]
        public DateTime? PostedOn { get; set; }

        [DataMember(Order = 3)]
        [FieldName("Created On")]
        [Description("The date the entry was created in the originating system")]
        public DateTime? CreatedOn { get; set; }

        [DataMember(Order = 4)]
        [FieldName("Updated On")]
        [Description("The date in which the journal was last updated in the originating system")]
        public DateTime? UpdatedOn { get; set; }

        [DataMember(Order = 5)]
        [FieldName("Journal Lines")]
        [Description("A collection of detail lines that represent the transactions associated in this entry")]
        public List<JournalLine> JournalLines { get; set; }

        [DataMember(Order = 6)]
        [FieldName("Modified Date")]
        [ModifiedDateDescription]
        public DateTime? ModifiedDate { get; set; }

        [DataMember(Order = 7)]
        [FieldName("Source Modified Date")]
        [SourceModifiedDateDescription]
        public DateTime? SourceModifiedDate { get; set; }

        /// <summary>
        /// RecordRef may be a subtype such as ContactRef, as registered on RecordRef. It is null
        /// when the entry is not tied to any record.
        /// </summary>
        [DataMember(Order = 8)]
        [FieldName("Record Reference")]
        [Description("Reference to the record for which this journal entry was created")]
        public RecordRef RecordRef { get; set; }

        /// <summary>
        /// Pre-creates the line collection for code that builds entries directly. With
        /// DataContractSerializer no constructor runs, so JournalLines can be null after reading
        /// input that leaves it out.
        /// </summary>
        public JournalEntry()
        {
            JournalLines = new List<JournalLine>();
        }
    }
}
