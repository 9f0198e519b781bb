/*
 * Defines the serialisable shape of balance sheet reports. BalanceSheetDataset holds one
 * BalanceSheet per reporting period, plus one base currency for all of them and a contract
 * version. Each BalanceSheet carries a report date, Assets, Liabilities and Equity report lines,
 * and a NetAssets figure stored alongside them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Dorvania.DataContracts.Datasets.DataInterfaces;
using Dorvania.DataContracts.Datasets.DataInterfaces.Descriptions;
using Dorvania.Infrastructure.Serialization;

namespace Dorvania.DataContracts.Datasets
{
    [DataContract]
    public class BalanceSheetDataset : IDataset
    {
        public BalanceSheetDataset()
        {
            Reports = new List<BalanceSheet>();
        }

        [DataMember(Order = 1)]
        [FieldName("Reporting Periods")]
        [Description("A collection of reports for specific, ordered periods")]
        public List<BalanceSheet> Reports { get; set; }

        [DataMember(Order = 2)]
        [FieldName("Currency")]
        [Description("The base currency for all values included in the reports")]
        public string Currency { get; set; }
        
        [DataMember(Order = 3)]
        [FieldName("Dorvania Data Standard Version")]
        [ContractVersionDescription]
        
        public string ContractVersion { get; set; }
    }

    /// <summary>
    /// for balance sheets
    /// </summary>
    [DataContract]
    public class BalanceSheet
    {
        /// <summary>
        /// Creates the three ReportLine sections up front with their names set, so a new sheet has
        /// Assets, Liabilities and Equity to fill in rather than nulls.
        /// </summary>
        public BalanceSheet()
        {
            Assets = new ReportLine{Name = "Assets"};
            Liabilities = new ReportLine{Name = "Liabilities"};
            Equity = new ReportLine{Name = "Equity"};
        }
        
        [DataMember(Order = 1)]
        [FieldName("Report Date")]
        [Description("The date for the report")]
        public DateTime Date { get; set; }

        [DataMember(Order = 2)]
        [FieldName("Assets")]
        [Description("A report line to collect asset accounts")]
        public ReportLine Assets { get; set; }

        [DataMember(Order = 3)]
        [FieldName("Liabilities")]
        [Description("A report line to collect liability accounts")]
        public ReportLine Liabilities { get; set; }

        /// <summary>
        /// NetAssets is stored, not computed: nothing in this class derives it from Assets and
        /// Liabilities, so a producer has to set it alongside them. As a decimal, it reads 0 when
        /// unset.
        /// </summary>
        [DataMember(Order = 4)]
        [FieldName("Net Assets")]
        [Description("The difference between assets and liabilities")]
        [Required]
        public decimal NetAssets { get; set; }

        [DataMember(Order = 5)]
        [FieldName("Equity")]
        [Description("A report line to collect equity accounts")]
        public ReportLine Equity { get; set; }
    }
}
