/*
 * One report with its period; the dates are non-nullable, so an unset date reads as
 * DateTime.MinValue.
 */
using System;

namespace Dorvania.QuickbooksDesktop.Contract
{
    public class QbdProfitAndLossReport
    {
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public QbdReport Data { get; set; }
    }
}
