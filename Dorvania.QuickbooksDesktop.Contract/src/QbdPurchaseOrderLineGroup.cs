/*
 * Grouped purchase order line holding an item group reference, the group's quantity and total, and
 * the nested QbdPurchaseOrderLine entries it contains.
 */
using System.Collections.Generic;

namespace Dorvania.QuickbooksDesktop.Contract
{
    public sealed class QbdPurchaseOrderLineGroup
    {
        public string Type { get; set; }
        public string TxnLineId { get; set; }
        public QbdBaseRef ItemGroupRef { get; set; }
        public string Desc { get; set; }
        public double? Quantity { get; set; }
        public string UnitOfMeasure { get; set; }
        public QbdBaseRef OverrideUomSetRef { get; set; }
        public bool? IsPrintItemsInGroup { get; set; }
        /// <summary>
        /// TotalAmount is stored as given, not summed from PurchaseOrderLines.
        /// </summary>
        public double? TotalAmount { get; set; }
        public System.DateTime? ServiceDate { get; set; }
        /// <summary>
        /// The nested lines are null until assigned, so check before enumerating.
        /// </summary>
        public IEnumerable<QbdPurchaseOrderLine> PurchaseOrderLines { get; set; }
        public IEnumerable<QbdDataExtension> DataExtensions { get; set; }
    }
}
