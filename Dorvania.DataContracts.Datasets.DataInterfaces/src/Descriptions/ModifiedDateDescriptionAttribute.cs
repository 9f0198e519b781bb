/*
 * Gives a fixed description for a record's last update in the system cache, not the originating
 * system.
 */
using System.ComponentModel;

namespace Dorvania.DataContracts.Datasets.DataInterfaces.Descriptions
{
    public class ModifiedDateDescriptionAttribute : DescriptionAttribute
    {
        public ModifiedDateDescriptionAttribute() : base("The date the record was last updated in the system cache")
        {
        }
    }
}
