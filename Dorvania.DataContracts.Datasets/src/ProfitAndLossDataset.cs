/*
 * Holds a top-level profit and loss dataset as an IDataset: a list of per-period reports, how the
 * periods are aggregated, the base currency for every value, and the data standard version string.
 * The constructor creates an empty Reports list, so reports can be added to a new instance
 * straight away.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Dorvania.Infrastructure.Serialization;
using Dorvania.DataContracts.Datasets.DataInterfaces;
using Dorvania.DataContracts.Datasets.DataInterfaces.Descriptions;

namespace Dorvania.DataContracts.Datasets
{
    [DataContract]
    public class ProfitAndLossDataset : IDataset
    {
        /// <summary>
        /// The reports are kept in list order, and this order is what the description calls the
        /// ordered periods.
        /// </summary>
        [DataMember(Order = 1)]
        [FieldName("Reporting Periods")]
        [System.ComponentModel.Description("A collection of reports for specific, ordered periods")]
        public List<ProfitAndLossReport> Reports { get; set; }

        [DataMember(Order = 2)]
        [FieldName("Report Basis")]
        [System.ComponentModel.Description("Details the method of report period aggregation, if any")]
        public ProfitAndLossReportingType ReportBasis { get; set; }
        
        [DataMember(Order = 3)]
        [FieldName("Currency")]
        [System.ComponentModel.Description("The base currency for all values included in the reports")]
        public string Currency { get; set; }

        [DataMember(Order = 4)]
        [FieldName("Dorvania Data Standard Version")]
        [ContractVersionDescription]
        public string ContractVersion { get; set; }

        public ProfitAndLossDataset()
        {
            // Reports starts empty rather than null, so Reports.Add works on a freshly constructed
            // instance without a null check.
            Reports = new List<ProfitAndLossReport>();
        }
    }
}
