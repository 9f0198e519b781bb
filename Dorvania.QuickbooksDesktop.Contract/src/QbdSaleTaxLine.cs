/*
 * Sales tax line holding an account reference plus the amount-or-percent value.
 */
namespace Dorvania.QuickbooksDesktop.Contract
{
    public class QbdSaleTaxLine
    {
        public QbdBaseRef AccountRef { get; set; }
        public QbdOrSalesTaxLine OrSalesTaxLineRet { get; set; }
    }
}
