/*
 * Funds transfer record between two accounts, with amount, balances, class and memo, identified by
 * the fixed QbdContractType "QbdTransfer". The ExcludeFromCodeCoverage attribute removes it from
 * coverage reports.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Dorvania.QuickbooksDesktop.Contract.Interfaces;

namespace Dorvania.QuickbooksDesktop.Contract
{
    [ExcludeFromCodeCoverage]
    public class QbdTransfer: IHasQbdContractType
    {
        public string TxnId { get; set; }
        public DateTime? TimeCreated { get; set; }
        public DateTime? TimeModified { get; set; }
        public string EditSequence { get; set; }
        public int? TxnNumber { get; set; }
        public DateTime? TxnDate { get; set; }
        public QbdBaseRef TransferFromAccountRef { get; set; }
        /// <summary>
        /// Each side's balance is stored as given; the class does not adjust it by Amount.
        /// </summary>
        public double? FromAccountBalance { get; set; }
        public QbdBaseRef TransferToAccountRef { get; set; }
        public double? ToAccountBalance { get; set; }
        public QbdBaseRef ClassRef { get; set; }
        public double? Amount { get; set; }
        public string Memo { get; set; }
        public string QbdContractType { get; } = "QbdTransfer";
    }
}
