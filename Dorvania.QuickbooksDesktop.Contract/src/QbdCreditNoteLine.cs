using System;
using System.Collections.Generic;
using Dorvania.QuickbooksDesktop.Contract.Interfaces;

namespace Dorvania.QuickbooksDesktop.Contract
{
    /// <summary>
    /// One line of a credit note.
    /// </summary>
    public sealed class QbdCreditNoteLine : IHaveSalesTaxCodeRef
    {
        /// <summary>
        /// Name of Quickbooks type associated with a transaction - e.g.  Invoice line, SalesTax Line, Shipping line, item group line
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Line identifier, distinct from the transaction id.
        /// </summary>
        public string TransactionLineId { get; set; }

        public QbdBaseRef ItemRef { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Nullable, so a line without a quantity keeps null rather than 0.
        /// </summary>
        public double? Quantity { get; set; }

        public string UnitOfMeasure { get; set; }

        public QbdBaseRef OverrideUOMSetRef { get; set; }

        /// <summary>
        /// Either a rate or a percentage may be filled here.
        /// </summary>
        public QbdOrRate Rate { get; set; }

        public QbdBaseRef ClassRef { get; set; }

        public double? Amount { get; set; }
        
        /// <summary>
        /// Held apart from Amount and not derived from it here.
        /// </summary>
        public double? TaxAmount { get; set; }

        public QbdBaseRef InventorySiteLocationRef { get; set; }

        public QbdOrSerialLotNumber SerialLotNumber { get; set; }

        public DateTime? ServiceDate { get; set; }

        public QbdBaseRef SalesTaxCodeRef { get; set; }

        /// <summary>
        /// Nullable, so an unknown taxable state is distinct from false.
        /// </summary>
        public bool? IsTaxable { get; set; }

        public string Other1 { get; set; }

        public string Other2 { get; set; }

        /// <summary>
        /// So, if a user pays by check, the Memo passed in would be the check number. If a user 
        /// pays by charge, the Memo passed in would be what is on the receipt (e.g., cash back). 
        /// Type of payment (check or charge) is derived from the whether the 
        /// Name has a CreditCardAccountType assigned.
        /// </summary>
        public QbdCreditCardTransactionInfo CreditCardTransactionInfo { get; set; }

        /// <summary>
        /// Extension values for this line only, not for the whole note.
        /// </summary>
        public IEnumerable<QbdDataExtension> DataExtensions { get; set; }
    }
}
