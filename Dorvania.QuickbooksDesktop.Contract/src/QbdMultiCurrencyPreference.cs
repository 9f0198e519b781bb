/*
 * Multi-currency setting with a nullable on flag, so unset stays distinct from false, plus a home
 * currency reference.
 */
namespace Dorvania.QuickbooksDesktop.Contract
{
    public class QbdMultiCurrencyPreference
    {
        public string Type { get; set; }
        public bool? IsMultiCurrencyOn { get; set; }
        public QbdBaseRef HomeCurrencyRef { get; set; }
    }
}
