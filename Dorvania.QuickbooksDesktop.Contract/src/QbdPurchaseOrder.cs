/*
 * Purchase order transaction with vendor, shipping, terms, amount and currency fields, its linked
 * transactions, its lines and its data extensions. The lines arrive as QbdOrPurchaseOrderLine
 * wrappers, each of which can hold a plain line and a line group, so readers must look inside each
 * wrapper. The fixed QbdContractType of "QbdPurchaseOrder" identifies the type to consumers
 * through IHasQbdContractType.
 */
using System;
using System.Collections.Generic;
using Dorvania.QuickbooksDesktop.Contract.Interfaces;

namespace Dorvania.QuickbooksDesktop.Contract
{
    public class QbdPurchaseOrder : IHasCurrencyRef, IHaveSalesTaxCodeRef, IHasQbdContractType
    {
        /// <summary>
        /// Type is object here, while most sibling records use string, so callers cannot assume it
        /// holds a string.
        /// </summary>
        public object Type { get; set; }
        public string TxnId { get; set; }
        public DateTime? TimeCreated { get; set; }
        public DateTime? TimeModified { get; set; }
        public string EditSequence { get; set; }
        public int? TxnNumber { get; set; }
        public QbdBaseRef VendorRef { get; set; }
        public QbdBaseRef ClassRef { get; set; }
        public QbdBaseRef InventorySiteRef { get; set; }
        public QbdBaseRef ShipToEntityRef { get; set; }
        public QbdBaseRef TemplateRef { get; set; }
        public DateTime? TxnDate { get; set; }
        public string RefNumber { get; set; }
        public QbdAddress VendorAddress { get; set; }
        public QbdAddress ShipAddress { get; set; }
        public QbdBaseRef TermsRef { get; set; }
        public DateTime? DueDate { get; set; }
        public DateTime? ExpectedDate { get; set; }
        public QbdBaseRef ShipMethodRef { get; set; }
        public string FOB { get; set; }
        /// <summary>
        /// TotalAmount, ExchangeRate and TotalAmountInHomeCurrency are stored as given; none is
        /// derived from the others or from the lines.
        /// </summary>
        public double? TotalAmount { get; set; }
        public QbdBaseRef CurrencyRef { get; set; }
        public double? ExchangeRate { get; set; }
        public double? TotalAmountInHomeCurrency { get; set; }
        public bool? IsManuallyClosed { get; set; }
        public bool? IsFullyReceived { get; set; }
        public string Memo { get; set; }
        public string VendorMsg { get; set; }
        public bool? IsToBePrinted { get; set; }
        public bool? IsToBeEmailed { get; set; }
        public bool? IsTaxIncluded { get; set; }
        public QbdBaseRef SalesTaxCodeRef { get; set; }
        public string Other1 { get; set; }
        public string Other2 { get; set; }
        public string ExternalGuid { get; set; }
        public IEnumerable<QbdLinkedTransaction> LinkedTxnList { get; set; }
        /// <summary>
        /// All three lists are null until assigned.
        /// </summary>
        public IEnumerable<QbdOrPurchaseOrderLine> ORPurchaseOrderLineRetList { get; set; }
        public IEnumerable<QbdDataExtension> DataExtRetList { get; set; }
        public string QbdContractType { get; } = "QbdPurchaseOrder";
    }
}
