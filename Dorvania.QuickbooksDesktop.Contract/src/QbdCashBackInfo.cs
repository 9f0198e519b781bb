using System.Diagnostics.CodeAnalysis;

namespace Dorvania.QuickbooksDesktop.Contract
{
    /// <summary>
    /// Cash taken back on a deposit or refund, with the account it is drawn from.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class QbdCashBackInfo
    {
        /// <summary>
        /// The unique ID that QuickBooks assigns to a transaction line (not the same as the TxnID).
        /// See the ORRefundApplied section of the QBD user guide for more information.
        /// </summary>
        public string TxnLineID { get; set; }

        public QbdBaseRef AccountRef { get; set; }

        public string Memo { get; set; }

        /// <summary>
        /// Nullable, so an absent amount is not treated as zero.
        /// </summary>
        public double? Amount { get; set; }
    }
}
