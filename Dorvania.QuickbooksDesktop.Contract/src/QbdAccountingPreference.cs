/*
 * Holds a Type string and an optional closing date, which is null when unset.
 */
using System;

namespace Dorvania.QuickbooksDesktop.Contract
{
    public class QbdAccountingPreference
    {
        public string Type { get; set; }
        public DateTime? ClosingDate { get; set; }
    }
}
