namespace Dorvania.QuickbooksDesktop.Contract
{
    /// <summary>
    /// Card data sent with a transaction. Fields for different versions sit side by side and any
    /// may be null.
    /// </summary>
    public class QbdCreditCardTransactionInfoInput
    {
        /// <remarks>Qbd 6.0 only</remarks>
        public string CreditCardNumber { get; set; }

        /// <remarks>Qbd 6.0 only</remarks>
        public string CreditCardAddress { get; set; }

        /// <remarks>Qbd 6.0 only</remarks>
        public string CreditCardPostalCode { get; set; }

        /// <remarks>Qbd 6.0 only</remarks>
        public int? ExpirationMonth { get; set; }

        /// <remarks>Qbd 6.0 only</remarks>
        public int? ExpirationYear { get; set; }

        /// <remarks>Qbd 6.0 only</remarks>
        public string NameOnCard { get; set; }

        /// <summary>
        /// Qbd 5.0
        /// </summary>
        public string TransactionMode { get; set; }

        /// <summary>
        /// Qbd 6.0
        /// </summary>
        public string CreditCardTransactionType { get; set; }

        /// <summary>
        /// Not tied to a version in its comment.
        /// </summary>
        public string CommercialCardCode { get; set; }
    }
}
