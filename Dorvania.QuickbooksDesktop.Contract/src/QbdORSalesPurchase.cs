/*
 * Has slots for a single-sided and a two-sided sales and purchase block.
 */
namespace Dorvania.QuickbooksDesktop.Contract
{
    public class QbdORSalesPurchase
    {
        public QbdSalesOrPurchase SalesOrPurchase { get; set; }
        public QbdSalesAndPurchase SalesAndPurchase { get; set; }
    }
}
