/*
 * Gives a dataset a settable ItemRef, which IDatasetLineItem inherits.
 */
namespace Dorvania.DataContracts.Datasets.DataInterfaces
{
    public interface IDatasetHasItemRef
    {
        ItemRef ItemRef { get; set; }
    }
}
