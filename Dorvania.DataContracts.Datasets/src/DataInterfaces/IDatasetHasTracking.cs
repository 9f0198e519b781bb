/*
 * Exposes a read-only IDatasetTracking grouping category, project and customer references.
 */
namespace Dorvania.DataContracts.Datasets.DataInterfaces
{
    public interface IDatasetHasTracking
    {
        IDatasetTracking Tracking { get; }
    }
}
