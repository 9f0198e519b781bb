/*
 * Wraps a plain purchase order line, a line group and an OrType string; the class enforces no
 * combination of them.
 */
namespace Dorvania.QuickbooksDesktop.Contract
{
    public sealed class QbdOrPurchaseOrderLine
    {
        public QbdPurchaseOrderLine PurchaseOrderLine { get; set; }
        public QbdPurchaseOrderLineGroup PurchaseOrderLineGroupRet { get; set; }
        public string OrType { get; set; }
    }
}
