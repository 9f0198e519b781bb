namespace Dorvania.DataContracts.Datasets.Commerce
{
    /// <summary>
    ///     The type of the payment
    /// </summary>
    public enum PaymentType
    {
        /// <summary>
        /// Zero and default; new members should be appended so existing values keep their numbers.
        /// </summary>
        Unknown,

        Cash,

        Card,

        Invoice,

        OnlineCard,

        Swish,

        Vipps,

        Mobile,

        StoreCredit,

        Paypal,

        Custom,

        Prepaid
    }
}
