/*
 * Item record for other charges that implements three item interfaces, so it can be handled
 * alongside the other item types. Nullable dates, flags and SubLevel keep absent values distinct
 * from defaults.
 */
using System;
using System.Collections.Generic;
using Dorvania.QuickbooksDesktop.Contract.Interfaces;

namespace Dorvania.QuickbooksDesktop.Contract
{
    public class QbdOtherItemCharges : IQbdItem, IHaveSalesTaxCodeRef, IQbdCommonItem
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
        public string SpecialItemType { get; set; }
        public bool? IsTaxIncluded { get; set; }
        public QbdBaseRef SalesTaxCodeRef { get; set; }
        /// <summary>
        /// ORSalesPurchase holds the item's pricing as a single-sided block, a two-sided block, or
        /// both.
        /// </summary>
        public QbdORSalesPurchase ORSalesPurchase { get; set; }
        public string ExternalGuid { get; set; }
        /// <summary>
        /// Null unless assigned, because there is no initializer, so callers must check it before
        /// enumerating.
        /// </summary>
        public IEnumerable<QbdDataExtension> DataExtensions { get; set; }
    }
}
