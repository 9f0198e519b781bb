/*
 * Pairs a card transaction's input details with its result details.
 */
namespace Dorvania.QuickbooksDesktop.Contract
{
    public class QbdCreditCardTransactionInfo
    {
        public QbdCreditCardTransactionInfoInput Input { get; set; }

        public QbdCreditCardTransactionInfoResult Result { get; set; }
    }
}
