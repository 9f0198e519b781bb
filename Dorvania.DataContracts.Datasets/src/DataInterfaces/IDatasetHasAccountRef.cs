/*
 * Gives a dataset a settable AccountRef, which IDatasetLineItem inherits.
 */
namespace Dorvania.DataContracts.Datasets.DataInterfaces
{
    public interface IDatasetHasAccountRef
    {
        AccountRef AccountRef { get; set; }
    }
}
