/*
 * Text-only report row with an optional row number and a value string.
 */
namespace Dorvania.QuickbooksDesktop.Contract
{
    public class QbdTextRow
    {
        public int? RowNumber { get; set; }
        public string Value { get; set; }
    }
}
