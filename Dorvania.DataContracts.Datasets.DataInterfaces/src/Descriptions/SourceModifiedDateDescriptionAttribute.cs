/*
 * Gives a fixed description for when a record last changed in its originating system, as opposed
 * to cache updates.
 */
using System.ComponentModel;

namespace Dorvania.DataContracts.Datasets.DataInterfaces.Descriptions
{
    public class SourceModifiedDateDescriptionAttribute : DescriptionAttribute
    {
        public SourceModifiedDateDescriptionAttribute() : base("The date the record was last changed in the originating system")
        {
        }
    }
}
