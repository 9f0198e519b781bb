/*
 * Total report row, shaped like QbdSubTotalRow, with label data, column values and a row number.
 */
using System.Collections.Generic;

namespace Dorvania.QuickbooksDesktop.Contract
{
    public class QbdTotalRow
    {
        public QbdRowData RowData { get; set; }
        public IEnumerable<QbdColData> ColDataList { get; set; }
        public int? RowNumber { get; set; }
    }
}
