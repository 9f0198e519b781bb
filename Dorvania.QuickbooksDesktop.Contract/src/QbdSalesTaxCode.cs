/*
 * Sales tax code record with a code, a taxable flag, a description and related item references. It
 * implements IQbdItem, yet it uses TimeCreated and TimeModified where the other item types here
 * use DateCreated and DateModified.
 */
using System;
using Dorvania.QuickbooksDesktop.Contract.Interfaces;

namespace Dorvania.QuickbooksDesktop.Contract
{
    public class QbdSalesTaxCode : IQbdItem
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public DateTime? TimeCreated { get; set; }
        public DateTime? TimeModified { get; set; }
        public string EditSequence { get; set; }
        public string Code { get; set; }
        public bool? IsAccountActive { get; set; }
        public bool? IsTaxable { get; set; }
        public string Description { get; set; }
        public QbdBaseRef ItemPurchased { get; set; }
        public QbdBaseRef ItemSalesTaxRef { get; set; }
    }
}
