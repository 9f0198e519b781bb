/*
 * Shipping charge line with an account reference and a nullable amount.
 */
namespace Dorvania.QuickbooksDesktop.Contract
{
    public sealed class QbdShippingLine
    {
        public QbdBaseRef AccountRef { get; set; }
        public double? Amount { get; set; }
    }
}
