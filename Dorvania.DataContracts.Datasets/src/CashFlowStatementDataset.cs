using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Dorvania.Infrastructure.Serialization;
using Dorvania.DataContracts.Datasets.DataInterfaces;
using Dorvania.DataContracts.Datasets.DataInterfaces.Descriptions;

namespace Dorvania.DataContracts.Datasets
{
    /// <summary>
    /// Cash flow statements dataset contract
    /// </summary>
    [DataContract]
    public class CashFlowStatementDataset : IDataset
    {
        /// <summary>
        /// A collection of reports for specific, ordered reporting periods
        /// </summary>
        [DataMember(Order = 1)]
        [FieldName("Reporting Periods")]
        [Description("A collection of reports for specific, ordered periods")]
        public List<CashFlowStatement> Reports { get; set; }

        /// <summary>
        /// The basis used to report the data
        /// </summary>
        [DataMember(Order = 2)]
        [FieldName("Report Basis")]
        [Description("Details the method of report period aggregation, if any")]
        public CashFlowStatementReportingBasis ReportBasis { get; set; }

        /// <summary>
        /// The source of data used to report the data
        /// </summary>
        [DataMember(Order = 3)]
        [FieldName("Report Input")]
        [Description("Details the report input data")]
        public CashFlowStatementReportingData ReportInput { get; set; }

        /// <summary>
        /// The currency of the reported data
        /// </summary>
        [DataMember(Order = 4)]
        [FieldName("Currency")]
        [Description("The base currency for all values included in the reports")]
        public string Currency { get; set; }

        /// <summary>
        /// The version of the contract the dataset adheres to
        /// </summary>
        [DataMember(Order = 5)]
        [FieldName("Dorvania Data Standard Version")]
        [ContractVersionDescription]
        public string ContractVersion { get; set; }

        /// <summary>
        /// Instantiate a new instance of <see cref="CashFlowStatementDataset"/> contract
        /// </summary>
        public CashFlowStatementDataset()
        {
            // Reports starts empty and is the only member set here, so Currency and
            // ContractVersion remain null until assigned. The field description calls the periods
            // ordered, and nothing here sorts them; the list keeps the order in which reports are
            // added. Under DataContractSerializer this constructor is not run.
            Reports = new List<CashFlowStatement>();
        }
    }
}
