/*
 * Extends the sales tax code contract with nullable amount and tax amount values.
 */
namespace Dorvania.QuickbooksDesktop.Contract.Interfaces
{
    public interface IQbdSingleLineItem : IHaveSalesTaxCodeRef
    {
        double? TaxAmount { get; set; }
        double? Amount { get; set; }
    }
}
