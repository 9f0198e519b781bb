/*
 * Wraps a set of balance sheet reports, each pairing a date range with report data.
 */
using System;
using System.Collections.Generic;

namespace Dorvania.QuickbooksDesktop.Contract
{
    public class QbdBalanceSheetData
    {
        public IEnumerable<QbdBalanceSheetReport> Reports { get; set; }
    }

    public class QbdBalanceSheetReport
    {
        /// <summary>
        /// Not nullable, so an unset date reads as DateTime.MinValue.
        /// </summary>
        public DateTime FromDate { get; set; }

        public DateTime ToDate { get; set; }

        public QbdReport Data { get; set; }
    }
}
