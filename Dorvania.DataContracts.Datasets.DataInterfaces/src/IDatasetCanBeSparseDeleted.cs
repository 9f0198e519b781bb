/*
 * Lets a dataset report, through a method call, whether it is sparse deleted.
 */
namespace Dorvania.DataContracts.Datasets.DataInterfaces
{
    public interface IDatasetCanBeSparseDeleted
    {
        bool IsSparseDeleted();
    }
}
