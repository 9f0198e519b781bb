/*
 * Rate as an absolute value or a percent, plus an OrType string.
 */
namespace Dorvania.QuickbooksDesktop.Contract
{
    public sealed class QbdOrRate
    {
        public double? Rate { get; set; }
        public double? RatePercent { get; set; }
        public string OrType { get; set; }
    }
}
