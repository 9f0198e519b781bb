/*
 * Holds a report's row entries; the list is null until assigned.
 */
using System.Collections.Generic;

namespace Dorvania.QuickbooksDesktop.Contract
{
    public class QbdReportData
    {
        public IEnumerable<QbdORReportData> ORReportDataList { get; set; }
    }
}
