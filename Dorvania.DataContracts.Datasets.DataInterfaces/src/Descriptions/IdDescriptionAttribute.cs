/*
 * Builds an identifier description from a type name and a uniqueness scope, which defaults to
 * "company" when omitted.
 */
using System.ComponentModel;

namespace Dorvania.DataContracts.Datasets.DataInterfaces.Descriptions
{
    public class IdDescriptionAttribute : DescriptionAttribute
    {
        public IdDescriptionAttribute(string typeName, string uniqueTo = "company") : base($"The identifier for the {typeName}, unique to the {uniqueTo}")
        {
        }
    }
}
