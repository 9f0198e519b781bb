/*
 * Gives a type a settable sales tax code reference as a QbdBaseRef.
 */
namespace Dorvania.QuickbooksDesktop.Contract.Interfaces
{
    public interface IHaveSalesTaxCodeRef
    {
        QbdBaseRef SalesTaxCodeRef { get; set; }
    }
}
