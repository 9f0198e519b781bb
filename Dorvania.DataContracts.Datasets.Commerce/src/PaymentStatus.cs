namespace Dorvania.DataContracts.Datasets.Commerce
{
    /// <summary>
    ///     What is the status of the payment
    /// </summary>
    public enum PaymentStatus
    {
        /// <summary>
        /// Zero, and so the default for any unset PaymentStatus.
        /// </summary>
        Unknown,

        Pending,

        Authorized,

        Paid,

        Failed,

        Cancelled
    }
}
