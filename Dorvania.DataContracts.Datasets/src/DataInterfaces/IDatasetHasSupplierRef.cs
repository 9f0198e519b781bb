/*
 * Gives a dataset a readable and writable SupplierRef.
 */
namespace Dorvania.DataContracts.Datasets.DataInterfaces
{
    public interface IDatasetHasSupplierRef
    {
        SupplierRef SupplierRef { get; set; }
    }
}
