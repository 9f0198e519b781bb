/*
 * Defines the serialisable shape of file attachments: AttachmentsDataset holds a list of
 * Attachment entries. The entry type is nested inside the dataset class, so outside code names it
 * AttachmentsDataset.Attachment. Each entry carries file metadata only, such as name, content
 * type, size and dates, plus a flag for sending it with its transaction. No file content is held
 * here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Dorvania.DataContracts.Datasets.DataInterfaces;
using Dorvania.DataContracts.Datasets.DataInterfaces.Descriptions;
using Dorvania.Infrastructure.Serialization;

namespace Dorvania.DataContracts.Datasets
{
    [DataContract]
    public class AttachmentsDataset
    {
        /// <summary>
        /// Starts the list empty, so attachments can be added to a new dataset without a null
        /// check.
        /// </summary>
        public AttachmentsDataset()
        {
            Attachments = new List<Attachment>();
        }

        [DataMember(Order = 1)]
        [FieldName("Attachments")]
        [Description("A collection of attachments")]
        public List<Attachment> Attachments { get; set; }

        [DataContract]
        [Description("File attached to an accounting entry")]
        public class Attachment : IDatasetEntity
        {
            [DataMember(Order = 1)]
            [FieldName("Attachment ID")]
            [Description("The identifier for the attachment, unique for the company")]
            public string Id { get; set; }            

            [DataMember(Order = 2)]
            [FieldName("Name")]
            [Description("The name of the attached file")]
            public string Name { get; set; }

            [DataMember(Order = 3)]
            [FieldName("Content Type")]
            [Description("The file type of the attachment. This is represented by appending the file type to the IETF standard file naming requirements")]
            public string ContentType { get; set; }

            [DataMember(Order = 4)]
            [FieldName("Date Created")]
            [Description("The date the attachment was attached or uploaded to the originating system")]
            public DateTime? DateCreated { get; set; }

            /// <summary>
            /// A nullable int in bytes, so the largest size it can express is int.MaxValue,
            /// 2,147,483,647 bytes, just under 2 GiB. Null records no size.
            /// </summary>
            [DataMember(Order = 5)]
            [FieldName("File Size")]
            [Description("File size in bytes")]
            public int? FileSize { get; set; }
            
            [DataMember(Order = 6)]
            [FieldName("Modified Date")]
            [ModifiedDateDescription]

            public DateTime? ModifiedDate { get; set; }
            
            [DataMember(Order = 7)]
            [FieldName("Source Modified Date")]
            [SourceModifiedDateDescription]
            public DateTime? SourceModifiedDate { get; set; }
            
            /// <summary>
            /// As a plain bool, IncludeWhenSent reads false unless set.
            /// </summary>
            [DataMember(Order = 8)]
            [FieldName("Include Attachment When Sent?")]
            [Description("When set to true, the attachment will be included with the associated transaction (i.e. an Invoice) when printed, emailed or sent to a contact (i.e. a customer)")]
            public bool IncludeWhenSent { get; set; }
        }
        
    }
}
