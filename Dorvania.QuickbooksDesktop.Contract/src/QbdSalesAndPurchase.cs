/*
 * Two-sided item pricing: a sales description, price and income account, and a purchase
 * description, cost, tax code, expense account and preferred account. The nullable prices keep
 * unset distinct from zero.
 */
namespace Dorvania.QuickbooksDesktop.Contract
{
    public class QbdSalesAndPurchase
    {
        public string Type { get; set; }
        public string SalesDescription { get; set; }
        public double? SalesPrice { get; set; }
        public QbdBaseRef IncomeAccountRef { get; set; }
        public string PuchaseDescription { get; set; }
        public double? PurchaseCost { get; set; }
        public QbdBaseRef PurchaseTaxCodeRef { get; set; }
        public QbdBaseRef ExpenseAccountRef { get; set; }
        public QbdBaseRef PrefAccountRef { get; set; }
    }
}
