/*
 * Classifies a source like IntegrationType but adds BankFeed, so the members after Banking have
 * integer values that differ from IntegrationType's.
 */
#pragma warning disable 1591 // Disable XML comments warning

namespace Dorvania.Clients.Api.Contract
{
    public enum SourceType
    {
        Unknown,
        Accounting,
        Banking,
        BankFeed,
        Commerce,
        Expense,
        Other
    }
}
