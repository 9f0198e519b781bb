/*
 * Read-only discount amount and percentage, both nullable, so either may be absent independently.
 */
namespace Dorvania.DataContracts.Datasets.DataInterfaces
{
    public interface IDatasetHasDiscount
    {
        decimal? DiscountAmount { get; }
        decimal? DiscountPercentage { get; }
    }
}
