namespace Dorvania.QuickbooksDesktop.Contract
{
    /// <summary>
    /// Card details kept on a customer. All values are optional and may be null.
    /// </summary>
    public sealed class QbdCreditCardInfo
    {
        /// <summary>
        /// Optional. Address of the credit card that will be paying.
        /// </summary>
        public string CreditCardAddress { get; set; }

        /// <summary>
        /// Optional. Postal code of the credit card that will be paying.
        /// </summary>
        public string CreditCardPostalCode { get; set; }

        /// <summary>
        /// Optional. Month for the expiration of the credit card number 
        /// (if credit card number is on file).
        /// </summary>
        public int? ExpirationMonth { get; set; }

        /// <summary>
        /// Optional. Year of the expiration for the credit number. 
        /// User must enter 4 digits. This element is required 
        /// if the credit card number is on file.
        /// </summary>
        public int? ExpirationYear { get; set; }

        /// <summary>
        /// Optional. Name on the credit card.
        /// </summary>
        public string NameOnCard { get; set; }
    }
}
