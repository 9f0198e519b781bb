/*
 * Gathers the settable fields shared by item records, so callers can work with identity,
 * timestamps, names, flags and tax settings without the concrete type.
 */
using System;

namespace Dorvania.QuickbooksDesktop.Contract.Interfaces
{
    public interface IQbdCommonItem
    {
        string Id { get; set; }

        DateTime? DateCreated { get; set; }
        DateTime? DateModified { get; set; }
        string EditSequence { get; set; }
        string Name { get; set; }
        string FullName { get; set; }
        bool? IsActive { get; set; }
        bool? IsTaxIncluded { get; set; }
        /// <summary>
        /// This matches IHaveSalesTaxCodeRef's member, but this interface does not extend it, so an
        /// item must implement that interface too to be used through it.
        /// </summary>
        QbdBaseRef SalesTaxCodeRef { get; set; }
        QbdORSalesPurchase ORSalesPurchase { get; set; }
        string ExternalGuid { get; set; }
    }
}
