namespace Dorvania.DataContracts.Datasets.Commerce
{
    /// <summary>
    ///     Where the address is used
    /// </summary>
    public enum AddressType
    {
        /// <summary>
        /// Zero, and so the default for any unset AddressType.
        /// </summary>
        Unknown,

        Billing,

        Delivery
    }
}
