/*
 * One report cell: column id, value kept as text, and data type.
 */
namespace Dorvania.QuickbooksDesktop.Contract
{
    public class QbdColData
    {
        public int? ColId { get; set; }

        public string Value { get; set; }

        public string DataType { get; set; }
    }
}
