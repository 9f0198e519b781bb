/*
 * Groups the multi-currency, sales tax and accounting preference blocks; each one is null until
 * assigned.
 */
namespace Dorvania.QuickbooksDesktop.Contract
{
    public class QbdPreference
    {
        public QbdMultiCurrencyPreference MultiCurrencyPreferences { get; set; }
        public QbdSalesTaxPreference SalesTaxPreference { get; set; }
        public QbdAccountingPreference AccountingPreference { get; set; }
    }
}
