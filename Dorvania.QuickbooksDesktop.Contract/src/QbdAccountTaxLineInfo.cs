namespace Dorvania.QuickbooksDesktop.Contract
{
    /// <summary>
    /// Tax line assignment for an account; which of TaxLineId or TaxLineName is filled depends on
    /// Type.
    /// </summary>
    public class QbdAccountTaxLineInfo
    {
        /// <summary>
        /// The code of the tax type.
        /// Valid values are: TaxLine or OtherTaxLine.
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// The unique ID that QuickBooks assigns to the tax line.
        /// Required when Type = TaxLine.
        /// </summary>
        public int? TaxLineId { get; set; }

        /// <summary>
        /// The name of a tax line.
        /// Required when Type = OtherTaxLine.
        /// </summary>
        public string TaxLineName { get; set; }
    }
}
