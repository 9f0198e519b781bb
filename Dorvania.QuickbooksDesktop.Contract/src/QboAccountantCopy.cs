/*
 * Accountant copy status with a nullable exists flag and a dividing date.
 */
using System;

namespace Dorvania.QuickbooksDesktop.Contract
{
    public class QboAccountantCopy
    {
        public bool? AccountantCopyExists { get; set; }
        public DateTime? DividingDate { get; set; }
    }
}
