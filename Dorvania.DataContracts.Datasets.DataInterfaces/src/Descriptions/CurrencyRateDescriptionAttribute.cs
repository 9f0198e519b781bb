/*
 * Describes an exchange-rate property for the named type, stating that the rate is measured
 * against the company's base currency.
 */
using System.ComponentModel;

namespace Dorvania.DataContracts.Datasets.DataInterfaces.Descriptions
{
    public class CurrencyRateDescriptionAttribute : DescriptionAttribute
    {
        public CurrencyRateDescriptionAttribute(string typeName) : base($"The exchange rate between the currency of the {typeName} and the base currency of the company")
        {
        }
    }
}
