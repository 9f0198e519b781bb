/*
 * Report with a title, basis, row and column counts, column descriptions and its row data. The
 * counts are nullable and are not checked against ReportData.
 */
using System.Collections.Generic;

namespace Dorvania.QuickbooksDesktop.Contract
{
    public class QbdReport
    {
        public string ReportTitle { get; set; }
        public QbdReportData ReportData { get; set; }
        public string ReportSubTitle { get; set; }
        public string ReportBasis { get; set; }
        public int? NumRows { get; set; }
        public int? NumColumns { get; set; }
        public int? NumColTitleRows { get; set; }
        public IEnumerable<QbdColDesc> ColDescList { get; set; }
    }
}
