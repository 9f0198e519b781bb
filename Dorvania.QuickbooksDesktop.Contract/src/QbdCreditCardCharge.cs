/*
 * A credit card charge: the shared base fields plus its contract type name.
 */
using Dorvania.QuickbooksDesktop.Contract.Interfaces;

namespace Dorvania.QuickbooksDesktop.Contract
{
    public class QbdCreditCardCharge : QbdCreditCardTxnBase, IHasQbdContractType
    {
        public string QbdContractType { get; } = nameof(QbdCreditCardCharge);
    }
}
