/*
 * A row's label value and its row type, both free-form strings.
 */
namespace Dorvania.QuickbooksDesktop.Contract
{
    public class QbdRowData
    {
        public string Value { get; set; }
        public string RowType { get; set; }
    }
}
