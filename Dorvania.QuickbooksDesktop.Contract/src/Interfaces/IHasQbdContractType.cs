/*
 * Exposes a read-only contract type string that each implementer supplies.
 */
namespace Dorvania.QuickbooksDesktop.Contract.Interfaces
{
    public interface IHasQbdContractType
    {
        string QbdContractType { get; }
    }
}
