using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Dorvania.Infrastructure.Serialization;

namespace Dorvania.DataContracts.Datasets
{
    /// <summary>
    /// A report detailing the the net income of a business from multiple revenue and expenditure sources identifying
    /// periodic cumulative figures
    /// </summary>
    [DataContract]
    public class CashFlowStatement
    {
        /// <summary>
        /// The start date of the reporting period
        /// </summary>
        [DataMember(Order = 1)]
        [FieldName("From Date")]
        [Description("The reporting period start date")]
        public DateTime FromDate { get; set; }

        /// <summary>
        /// The end date of the reporting period
        /// </summary>
        [DataMember(Order = 2)]
        [FieldName("To Date")]
        [Description("The reporting period end date")]
        public DateTime ToDate { get; set; }

        /// <summary>
        /// The total amount of cash receipts in a reporting period
        /// </summary>
        [DataMember(Order = 3)]
        [FieldName("Cash Receipts")]
        [Description("A report line to collect cash receipts")]
        public ReportLine CashReceipts { get; set; }

        /// <summary>
        /// The total amount of cash payments in a reporting period
        /// </summary>
        [DataMember(Order = 4)]
        [FieldName("Cash Payments")]
        [Description("A report line to collect cash payments")]
        public ReportLine CashPayments { get; set; }
    }
}
