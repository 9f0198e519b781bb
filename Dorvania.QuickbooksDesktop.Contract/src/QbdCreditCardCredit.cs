/*
 * A credit card credit: the shared base fields plus its own contract type name.
 */
using Dorvania.QuickbooksDesktop.Contract.Interfaces;

namespace Dorvania.QuickbooksDesktop.Contract
{
    public class QbdCreditCardCredit : QbdCreditCardTxnBase, IHasQbdContractType
    {
        public string QbdContractType { get; } = nameof(QbdCreditCardCredit);
    }
}
