/*
 * Gives properties a fixed description: the Dorvania data standard version that was used to map
 * the record.
 */
using System.ComponentModel;

namespace Dorvania.DataContracts.Datasets.DataInterfaces.Descriptions
{
    public class ContractVersionDescriptionAttribute : DescriptionAttribute
    {
        public ContractVersionDescriptionAttribute() : base("The version of the Dorvania data standard used to map this information")
        {
        }
    }
}
