/*
 * One member line of a group item, read from QbdGroupItem.ItemGroupLine; Quantity is nullable.
 */
namespace Dorvania.QuickbooksDesktop.Contract
{
    #region Using Directives
    #endregion
    public class QbdItemGroupLine
    {
        public string Type { get; set; }
        public QbdBaseRef ItemRef { get; set; }
		public double? Quantity { get; set; }
        public string UnitOfMeasure { get; set; }
    }
}
