/*
 * One-sided item pricing: a description, a nullable price and a single account reference.
 */
namespace Dorvania.QuickbooksDesktop.Contract
{
    public class QbdSalesOrPurchase
    {
        public string Type { get; set; }
        public string Description { get; set; }
        public double? Price { get; set; }
        public QbdBaseRef AccountRef { get; set; }
    }
}
