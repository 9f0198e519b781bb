/*
 * Pairs a transaction line id with a nullable amount.
 */
namespace Dorvania.QuickbooksDesktop.Contract
{
    public sealed class QbdTransactionLineDetail
    {
        public double? Amount { get; set; }
        public string TransactionLineId { get; set; }
    }
}
