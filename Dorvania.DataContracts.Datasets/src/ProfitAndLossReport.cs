/*
 * Holds one reporting period of a profit and loss statement, bounded by FromDate and ToDate.
 * Report lines for income, cost of sales, expenses, other expenses and other income sit alongside
 * four decimal totals marked Required. The totals are plain settable values, and nothing here
 * derives them from the lines, so whoever fills the object must keep them consistent.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Dorvania.Infrastructure.Serialization;

namespace Dorvania.DataContracts.Datasets
{
    [DataContract]
    public class ProfitAndLossReport
    {
        [DataMember(Order = 1)]
        [FieldName("From Date")]
        [System.ComponentModel.Description("The reporting period start date")]
        public DateTime FromDate { get; set; }
        
        [DataMember(Order = 2)]
        [FieldName("To Date")]
        [System.ComponentModel.Description("The reporting period end date")]
        public DateTime ToDate { get; set; }
        
        [DataMember(Order = 3)]
        [FieldName("Income")]
        [System.ComponentModel.Description("A report line to collect income")]
        public ReportLine Income { get; set; }
        
        [DataMember(Order = 4)]
        [FieldName("Cost Of Sales")]
        [System.ComponentModel.Description("A report line to collect the cost of sales")]
        public ReportLine CostOfSales { get; set; }
        
        /// <summary>
        /// Per its description, this is Income minus CostOfSales; for example, income of 1000 and
        /// cost of sales of 400 give 600. As a non-nullable decimal it reads 0 when never set.
        /// </summary>
        [DataMember(Order = 5)]
        [FieldName("Gross Profit")]
        [Required]
        [System.ComponentModel.Description("The difference between the income and cost of sales")]
        public decimal GrossProfit { get; set; }
        
        [DataMember(Order = 6)]
        [FieldName("Expenses")]
        [System.ComponentModel.Description("A report line to collect expenses")]
        public ReportLine Expenses { get; set; }
        
        /// <summary>
        /// GrossProfit minus Expenses; continuing the example, expenses of 250 turn a gross profit
        /// of 600 into 350.
        /// </summary>
        [DataMember(Order = 7)]
        [FieldName("Net Operating Profit")]
        [Required]
        [System.ComponentModel.Description("The difference between the gross profit and expenses")]
        public decimal NetOperatingProfit { get; set; }
        
        [DataMember(Order = 8)]
        [FieldName("Other Expenses")]
        [System.ComponentModel.Description("A report line to collect other expenses")]
        public ReportLine OtherExpenses { get; set; }
        
        [DataMember(Order = 9)]
        [FieldName("Other Income")]
        [System.ComponentModel.Description("A report line to collect other income")]
        public ReportLine OtherIncome { get; set; }
        
        /// <summary>
        /// OtherExpenses and OtherIncome are serialized with orders 8 and 9, expenses first, which
        /// reverses the income-then-cost layout used for the earlier lines.
        /// </summary>
        [DataMember(Order = 10)]
        [FieldName("Net Other Income")]
        [Required]
        [System.ComponentModel.Description("The difference between other expenses and other income")]
        public decimal NetOtherIncome { get; set; }
        
        /// <summary>
        /// Per its description, this is the overall difference between income and outgoings for the
        /// period. It is stored as given, not computed from the other totals.
        /// </summary>
        [DataMember(Order = 11)]
        [FieldName("Net Profit")]
        [Required]
        [System.ComponentModel.Description("The difference between income and outgoing")]
        public decimal NetProfit { get; set; }
    }
}
