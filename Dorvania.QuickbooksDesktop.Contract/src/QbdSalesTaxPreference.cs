/*
 * Sales tax preference that wraps a pay-sales-tax setting; the setting's IsSet and IsEmpty are
 * plain bools that default to false.
 */
namespace Dorvania.QuickbooksDesktop.Contract
{
    public class QbdSalesTaxPreference
    {
        public string Type { get; set; }
        public QbdPaySalesTaxType PaySalesTax { get; set; }
    }

    public class QbdPaySalesTaxType
    {
        public string Type { get; set; }
        public bool IsSet { get; set; }
        public bool IsEmpty { get; set; }
    }
}
