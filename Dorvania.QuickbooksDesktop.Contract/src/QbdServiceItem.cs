/*
 * Service item record implementing five interfaces, so it can be handled as a generic item, a
 * tax-coded item, a sales and purchase holder, a contract-typed object and a common item. It
 * carries hierarchy, unit-of-measure set, tax and pricing details, plus data extensions.
 */
using System;
using System.Collections.Generic;
using Dorvania.QuickbooksDesktop.Contract.Interfaces;

namespace Dorvania.QuickbooksDesktop.Contract
{
    public class QbdServiceItem
        : IQbdItem,
            IHaveSalesTaxCodeRef,
            IHaveORSalesPurchase,
            IHasQbdContractType,
            IQbdCommonItem
    {
        public string Type { get; set; }
        public string Id { get; set; }
        public DateTime? DateCreated { get; set; }
        public DateTime? DateModified { get; set; }
        public string EditSequence { get; set; }
        public string Name { get; set; }
        public string FullName { get; set; }
        public string BarCode { get; set; }
        public bool? IsActive { get; set; }
        public QbdBaseRef ClassRef { get; set; }
        public QbdBaseRef ParentRef { get; set; }
        public int? SubLevel { get; set; }
        public QbdBaseRef UnitOfMeasureSetRef { get; set; }
        public bool? IsTaxIncluded { get; set; }
        public QbdBaseRef SalesTaxCodeRef { get; set; }
        public QbdORSalesPurchase ORSalesPurchase { get; set; }
        public string ExternalGuid { get; set; }
        public IEnumerable<QbdDataExtension> DataExtensions { get; set; }
        /// <summary>
        /// Unlike QbdPayment, QbdPurchaseOrder and QbdTransfer, this property has a setter, so the
        /// default "QbdServiceItem" can be overwritten.
        /// </summary>
        public string QbdContractType { get; set; } = "QbdServiceItem";
    }
}
