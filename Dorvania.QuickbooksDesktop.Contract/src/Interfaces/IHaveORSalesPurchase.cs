/*
 * Lets a type expose a settable QbdORSalesPurchase through one shared property.
 */
using Dorvania.QuickbooksDesktop.Contract;

namespace Dorvania.QuickbooksDesktop.Contract.Interfaces
{
    public interface IHaveORSalesPurchase
    {
        QbdORSalesPurchase ORSalesPurchase { get; set; }
    }
}
