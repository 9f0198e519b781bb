/*
 * Report row entry with one slot for each row shape and an ORType enum; the class does not tie
 * ORType to whichever slot is filled.
 */
using Dorvania.QuickbooksDesktop.Connector.Extensions.Models;

namespace Dorvania.QuickbooksDesktop.Contract
{
    public class QbdORReportData
    {
        public QbdDataRow DataRow { get; set; }
        public QbdTextRow TextRow { get; set; }
        public QbdSubTotalRow SubTotalRow { get; set; }
        public QbdTotalRow TotalRow { get; set; }
        public QbdENORReportData ORType { get; set; }
    }
}
