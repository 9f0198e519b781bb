/*
 * Subtotal item record implementing IQbdItem, with identity, timestamps, an active flag, a special
 * item type and data extensions. It has no account, price or tax references.
 */
using System;
using System.Collections.Generic;
using Dorvania.QuickbooksDesktop.Contract.Interfaces;

namespace Dorvania.QuickbooksDesktop.Contract
{
    public class QbdSubtotalItem : IQbdItem
    {
        public string Type { get; set; }
        public string Id { get; set; }
        public DateTime? DateCreated { get; set; }
        public DateTime? DateModified { get; set; }
        public string EditSequence { get; set; }
        public string Name { get; set; }
        public string BarCode { get; set; }
        public bool? IsActive { get; set; }
        public string SpecialItemType { get; set; }
        public string ExternalGuid { get; set; }
        /// <summary>
        /// Null until assigned, because there is no initializer.
        /// </summary>
        public IEnumerable<QbdDataExtension> DataExtensions { get; set; }
    }
}
