/*
 * Describes a currency entry: identity, edit sequence, name and code, whether it is active or
 * user-defined, and an exchange rate with its as-of date.
 */
using System;

namespace Dorvania.QuickbooksDesktop.Contract
{
    public sealed class QbdCurrency
    {
        public string Id { get; set; }

        public DateTime? TimeCreated { get; set; }

        public DateTime? TimeModified { get; set; }

        public string EditSequence { get; set; }

        public string Name { get; set; }

        public bool? IsActive { get; set; }

        public string CurrencyCode { get; set; }

        public bool? IsUserDefinedCurrency { get; set; }

        public double? ExchangeRate { get; set; }

        public DateTime? AsOfDate { get; set; }
    }
}
