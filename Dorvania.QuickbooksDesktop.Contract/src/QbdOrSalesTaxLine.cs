/*
 * Sales tax line value as an amount or a percent, plus an OrType string.
 */
namespace Dorvania.QuickbooksDesktop.Contract
{
    public sealed class QbdOrSalesTaxLine
    {
        public double? Amount { get; set; }
        public double? RatePercent { get; set; }
        public string OrType { get; set; }
    }
}
