/*
 * Wraps a list of credit notes together with the data standard version string as one serializable
 * dataset, and the constructor starts the list empty so it is non-null on a new instance.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Dorvania.DataContracts.Datasets.DataInterfaces;
using Dorvania.DataContracts.Datasets.DataInterfaces.Descriptions;
using Dorvania.Infrastructure.Serialization;


namespace Dorvania.DataContracts.Datasets
{
    [DataContract]
    public class CreditNoteDataset : IDataset
    {
        [DataMember(Order = 1)]
        [FieldName("Accounts Receivable Credit Notes")]
        [Description("A collection of credit notes for 'accounts receivable' accounts (customers)")]
        public List<CreditNote> CreditNotes { get; set; }

        /// <summary>
        /// ContractVersion is a free string that nothing here sets or checks.
        /// </summary>
        [DataMember(Order = 2)]
        [FieldName("Dorvania Data Standard Version")]
        [ContractVersionDescription]
        public string ContractVersion { get; set; }

        public CreditNoteDataset()
        {
            CreditNotes = new List<CreditNote>();
        }
    }
}
