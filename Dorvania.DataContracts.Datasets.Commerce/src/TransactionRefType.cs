namespace Dorvania.DataContracts.Datasets.Commerce
{
    /// <summary>
    ///     Refers to the type of transaction
    /// </summary>
    public enum TransactionRefType
    {
        /// <summary>
        /// Zero, and so the default for any unset TransactionRefType.
        /// </summary>
        Unknown,

        Fee,

        Order,

        Payment,

        ServiceCharge
    }
}
