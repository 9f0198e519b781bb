/*
 * Item record for a payment item, with identity, timestamps, active flag, a deposit account
 * reference and sales and purchase details. It implements only IQbdItem.
 */
using System;
using System.Collections.Generic;
using Dorvania.QuickbooksDesktop.Contract.Interfaces;

namespace Dorvania.QuickbooksDesktop.Contract
{
    public class QbdPaymentItem : IQbdItem
    {
        public string Type { get; set; }
        public string Id { get; set; }
        public DateTime? DateCreated { get; set; }
        public DateTime? DateModified { get; set; }
        public string EditSequence { get; set; }
        public string Name { get; set; }
        public string Desc { get; set; }
        public string BarCode { get; set; }
        public bool? IsActive { get; set; }
        public QbdBaseRef ClassRef { get; set; }
        public QbdBaseRef DepositToAccountRef { get; set; }
        public QbdORSalesPurchase ORSalesPurchase { get; set; }
        public string ExternalGuid { get; set; }
        /// <summary>
        /// Null until assigned, because there is no initializer.
        /// </summary>
        public IEnumerable<QbdDataExtension> DataExtensions { get; set; }
    }
}
