/*
 * Gives a dataset a settable CustomerRef; IDatasetTracking exposes a read-only one separately.
 */
namespace Dorvania.DataContracts.Datasets.DataInterfaces
{
    public interface IDatasetHasCustomerRef
    {
        CustomerRef CustomerRef { get; set; }
    }
}
