/*
 * Lets a type expose a settable currency reference as a QbdBaseRef.
 */
using Dorvania.QuickbooksDesktop.Contract;

namespace Dorvania.QuickbooksDesktop.Contract.Interfaces
{
    public interface IHasCurrencyRef

    {
        QbdBaseRef CurrencyRef { get; set; }
    }
}
