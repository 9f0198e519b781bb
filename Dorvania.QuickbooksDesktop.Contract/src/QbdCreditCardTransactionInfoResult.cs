/*
 * Holds the outcome fields of a credit card transaction: result code and message, identifiers,
 * authorization details, address and security-code checks, and payment status.
 */
using System;

namespace Dorvania.QuickbooksDesktop.Contract
{
    public class QbdCreditCardTransactionInfoResult
    {
        public int? ResultCode { get; set; }
        public string ResultMessage { get; set; }
        public string CreditCardTransId { get; set; }
        public string MerchantAccountNumber { get; set; }
        public string AuthorizationCode { get; set; }
        public string ReconBatchId { get; set; }
        public int? PaymentGroupingCode { get; set; }
        /// <summary>
        /// The authorization is kept both as a DateTime and as a separate integer stamp.
        /// </summary>
        public DateTime? TransactionAuthorizationTime { get; set; }
        public int? TransactionAuthorizationStamp { get; set; }
        public string ClientTransId { get; set; }
        public string AvsStreet { get; set; }
        public string AvsZip { get; set; }
        public string CardSecurityCodeMatch { get; set; }
        public string PaymentStatus { get; set; }
    }
}
