/*
 * Single purchase order line with item, quantity, rate, amount, tax, class, customer, and billing
 * and receipt status. It appears directly in a QbdOrPurchaseOrderLine or nested in a
 * QbdPurchaseOrderLineGroup's PurchaseOrderLines.
 */
using System;
using System.Collections.Generic;
using Dorvania.QuickbooksDesktop.Contract.Interfaces;

namespace Dorvania.QuickbooksDesktop.Contract
{
    public sealed class QbdPurchaseOrderLine : IHaveSalesTaxCodeRef
    {
        public string Type { get; set; }
        public string TxnLineId { get; set; }
        public QbdBaseRef ItemRef { get; set; }
        public string ManufacturerPartNumber { get; set; }
        public string Desc { get; set; }
        /// <summary>
        /// Quantity, Rate and Amount are stored independently, and Amount is not computed as
        /// Quantity times Rate, so a line with quantity 2, rate 5.0 and amount 9.0 is kept exactly
        /// as given.
        /// </summary>
        public double? Quantity { get; set; }
        public string UnitOfMeasure { get; set; }
        public QbdBaseRef OverrideUomSetRef { get; set; }
        public double? Rate { get; set; }
        public QbdBaseRef ClassRef { get; set; }
        public double? Amount { get; set; }
        public double? TaxAmount { get; set; }
        public QbdBaseRef InventorySiteLocationRef { get; set; }
        public QbdBaseRef CustomerRef { get; set; }
        public DateTime? ServiceDate { get; set; }
        public QbdBaseRef SalesTaxCodeRef { get; set; }
        public double? ReceivedQuantity { get; set; }
        public double? UnbilledQuantity { get; set; }
        public bool? IsBilled { get; set; }
        public bool? IsManuallyClosed { get; set; }
        public string Other1 { get; set; }
        public string Other2 { get; set; }
        public IEnumerable<QbdDataExtension> DataExtensions { get; set; }
    }
}
