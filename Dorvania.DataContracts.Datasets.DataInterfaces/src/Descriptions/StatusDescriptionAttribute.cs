/*
 * Builds a status description by inserting the given type name into a fixed sentence about current
 * state.
 */
using System.ComponentModel;

namespace Dorvania.DataContracts.Datasets.DataInterfaces.Descriptions
{
    public class StatusDescriptionAttribute : DescriptionAttribute
    {
        public StatusDescriptionAttribute(string typeName) : base($"The current state of the {typeName}")
        {
        }
    }
}
