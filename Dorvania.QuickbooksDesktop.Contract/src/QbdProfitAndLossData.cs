/*
 * Collection of profit and loss reports; Reports is null until assigned.
 */
using System.Collections.Generic;

namespace Dorvania.QuickbooksDesktop.Contract
{
    public class QbdProfitAndLossData
    {
        public IEnumerable<QbdProfitAndLossReport> Reports { get; set; }
    }
}
