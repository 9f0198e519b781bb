/*
 * Subtotal report row holding label data, per-column values and an optional row number.
 */
using System.Collections.Generic;

namespace Dorvania.QuickbooksDesktop.Contract
{
    public class QbdSubTotalRow
    {
        public QbdRowData RowData { get; set; }
        public IEnumerable<QbdColData> ColDataList { get; set; }
        public int? RowNumber { get; set; }
    }
}
