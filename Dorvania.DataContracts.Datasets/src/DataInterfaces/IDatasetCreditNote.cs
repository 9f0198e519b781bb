/*
 * Read-only contract for a credit note's decimal totals, discount percentage and remaining credit.
 */
namespace Dorvania.DataContracts.Datasets.DataInterfaces
{
    public interface IDatasetCreditNote
    {
        decimal TotalAmount { get; }
        decimal TotalDiscount { get; }
        decimal SubTotal { get; }
        decimal TotalTaxAmount { get; }
        /// <summary>
        /// Non-nullable, unlike the nullable DiscountPercentage in IDatasetHasDiscount.
        /// </summary>
        decimal DiscountPercentage { get; }
        decimal RemainingCredit { get; }
    }
}
