namespace Dorvania.DataContracts.Datasets.Commerce
{
    /// <summary>
    ///  The status of the product
    /// </summary>
    public enum ProductStatus
    {
        /// <summary>
        /// Zero, and so the default when the status is not set.
        /// </summary>
        Unknown,

        Published,

        Unpublished
    }
}
