namespace Dorvania.QuickbooksDesktop.Contract
{
    /// <summary>
    /// One title line of a column header.
    /// </summary>
    public class QbdColTitle
    {
        public int? TitleRow { get; set; }

        /// <summary>
        /// The title text, as in QbdColData and QbdTextRow.
        /// </summary>
        public string Value { get; set; }
    }
}
