namespace Dorvania.DataContracts.Datasets.Commerce
{
    /// <summary>
    ///     The type of service charge
    /// </summary>
    public enum ServiceChargeType
    {
        /// <summary>
        /// Zero, and so the default for any unset ServiceChargeType.
        /// </summary>
        Unknown,

        Generic,

        Shipping,

        Overpayment
    }
}
