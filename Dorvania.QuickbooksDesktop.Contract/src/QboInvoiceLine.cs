/*
 * Invoice line implementing IQbdSingleLineItem and IHaveSalesTaxCodeRef, with item, quantity,
 * rate, amount, tax, site and serial or lot details.
 */
using System;
using System.Collections.Generic;
using Dorvania.QuickbooksDesktop.Contract.Interfaces;

namespace Dorvania.QuickbooksDesktop.Contract
{
    public sealed class QboInvoiceLine : IQbdSingleLineItem, IHaveSalesTaxCodeRef
    {
        public double? Amount { get; set; }
        public QbdBaseRef ClassRef { get; set; }
        public IEnumerable<QbdDataExtension> DataExtensions { get; set; }
        public string Desc { get; set; }
        public QbdBaseRef InventorySiteLocationRef { get; set; }
        public QbdBaseRef InventorySiteRef { get; set; }
        /// <summary>
        /// IsTaxable and SalesTaxCodeRef are separate values and are not reconciled here.
        /// </summary>
        public bool? IsTaxable { get; set; }
        public QbdBaseRef ItemRef { get; set; }
        /// <summary>
        /// The rate is wrapped in QbdOrRate, as an absolute rate or a percent, rather than stored
        /// as a plain double.
        /// </summary>
        public QbdOrRate OrRate { get; set; }
        public QbdOrSerialLotNumber OrSerialLotNumber { get; set; }
        public string Other1 { get; set; }
        public string Other2 { get; set; }
        public QbdBaseRef OverrideUomSetRef { get; set; }
        public double? Quantity { get; set; }
        public QbdBaseRef SalesTaxCodeRef { get; set; }
        public DateTime? ServiceDate { get; set; }
        public double? TaxAmount { get; set; }
        public string UnitOfMeasure { get; set; }
    }
}
