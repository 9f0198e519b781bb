/*
 * Combines account, tax rate, item and tracking-category references with a line's unit amount and
 * quantity.
 */
namespace Dorvania.DataContracts.Datasets.DataInterfaces
{
    public interface IDatasetLineItem :
        IDatasetHasAccountRef,
        IDatasetHasTaxRateRef,
        IDatasetItemCanBeTracked,
        IDatasetHasItemRef
    {
        decimal UnitAmount { get; }
        decimal Quantity { get; }
        /// <summary>
        /// Nullable, unlike UnitAmount and Quantity, so totals and tax may be absent.
        /// </summary>
        decimal? TotalAmount { get; }
        decimal? SubTotal { get; }
        decimal? TaxAmount { get; }
    }
}
