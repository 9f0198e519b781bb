namespace Dorvania.QuickbooksDesktop.Contract
{
    /// <summary>
    /// One title line of a column header.
    /// </summary>
    public class QbdColTitle
    {
        public int? TitleRow { get; set; }

        /// <summary>
        /// Typed as an int, so a non-numeric title cannot be held here.
        /// </summary>
        public int? Value { get; set; }
    }
}
