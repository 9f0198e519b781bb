/*
 * Holds one entry of a bill payment's applied-to list: the target transaction's id, type, date and
 * reference, its remaining balance and applied amount, any discount taken with its references,
 * plus nested line detail and linked transactions.
 */
using System;
using System.Collections.Generic;

namespace Dorvania.QuickbooksDesktop.Contract
{
    public class QbdAppliedToTransaction
    {
        public string TxnId { get; set; }

        public string TxnType { get; set; }

        public DateTime? TxnDate { get; set; }

        public string RefNumber { get; set; }

        public double? BalanceRemaining { get; set; }

        public double? Amount { get; set; }

        /// <summary>
        /// Addition tax info 
        /// </summary>
        public IEnumerable<QbdTransactionLineDetail> TxnLineDetailList { get; set; }

        public double? DiscountAmount { get; set; }

        /// <summary>
        /// Discount references share the QbdBaseRef shape, holding a Type and a Name.
        /// </summary>
        public QbdBaseRef DiscountRef { get; set; }

        public QbdBaseRef DiscountClassRef { get; set; }

        public QbdBaseRef DiscountAccountRef { get; set; }

        public IEnumerable<QbdLinkedTransaction> LinkedTxnList { get; set; }
    }
}
