/*
 * Inserts the given type name into a fixed sentence, so "invoice" yields "The currency of the
 * invoice".
 */
using System.ComponentModel;

namespace Dorvania.DataContracts.Datasets.DataInterfaces.Descriptions
{
    public class CurrencyDescriptionAttribute : DescriptionAttribute
    {
        public CurrencyDescriptionAttribute(string typeName) : base($"The currency of the {typeName}")
        {
        }
    }
}
